// Stand-in for Unity's UnityEngine.Object (the engine can't be had here): only what the scripts call.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static void Destroy(Object o)
		{
			if (o == null)
			{
				return;
			}
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
			}
			else if (o is GameObject go)
			{
				go.transform.parent = null;
				foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
				{
					t.gameObject.destroyed = true;
					Engine.objects.Remove(t.gameObject);
				}
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
		}

		/// <summary>
		/// Clones a GameObject with its components and children; the clone is named "(Clone)" as in Unity.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Active objects only.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components).OfType<T>().ToArray();
		}
	}
}
