// Stand-in for Unity's UnityEngine.Events.UnityEvent (the engine can't be had here).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}
