// Small replacement for InControl's PlayerAction (the controller library, which no registry serves):
// pressed while one of its keys is held.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace InControl
{
	public class PlayerAction
	{
		List<KeyCode> keys = new List<KeyCode>();

		public void AddDefaultBinding(KeyCode key)
		{
			keys.Add(key);
		}

		public bool IsPressed
		{
			get { return keys.Any(Input.GetKey); }
		}

		public bool WasPressed
		{
			get { return keys.Any(Input.GetKeyDown); }
		}

		public float Value
		{
			get { return IsPressed ? 1 : 0; }
		}
	}
}
