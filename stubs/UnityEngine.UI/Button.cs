// Stand-in for Unity's UnityEngine.UI.Button (the engine can't be had here): the host invokes onClick.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public UnityEvent onClick = new UnityEvent();
	}
}
