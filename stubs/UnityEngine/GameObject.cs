// Stand-in for Unity's UnityEngine.GameObject (the engine can't be had here): only what the scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Awake runs at once when the object is active and no scene is loading, as in Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Engine.loading)
			{
				Engine.Awake(mb);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			IEnumerable<T> found = components.OfType<T>();
			foreach (Transform child in transform.children)
			{
				if (includeInactive || child.gameObject.active)
				{
					found = found.Concat(child.gameObject.GetComponentsInChildren<T>(includeInactive));
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Calls the named method on every component of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				Engine.Send(c, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.tag = tag;
			clone.active = active;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component copy = (Component)c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Clone(clone.transform);
			}
			return clone;
		}
	}
}
