// Stand-in for Unity's UnityEngine.Input (the engine can't be had here): the host holds and releases
// keys; the axes come from the arrow keys.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (!pressed)
			{
				held.Remove(key);
			}
			else if (held.Add(key))
			{
				down.Add(key);
			}
		}

		internal static void EndFrame()
		{
			down.Clear();
		}

		internal static void Clear()
		{
			held.Clear();
			down.Clear();
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		/// <summary>
		/// True only in the frame in which the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static float GetAxisRaw(string axisName)
		{
			if (axisName == "Horizontal")
			{
				return Axis(KeyCode.LeftArrow, KeyCode.RightArrow);
			}
			return Axis(KeyCode.DownArrow, KeyCode.UpArrow);
		}

		static float Axis(KeyCode negative, KeyCode positive)
		{
			return (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
		}
	}
}
