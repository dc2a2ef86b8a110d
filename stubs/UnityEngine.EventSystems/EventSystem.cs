// Stand-in for Unity's UnityEngine.EventSystems.EventSystem (the engine can't be had here): it holds
// the object that the controller has selected.
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;

		public GameObject currentSelectedGameObject { get; private set; }

		void Awake()
		{
			current = this;
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
		}
	}
}
