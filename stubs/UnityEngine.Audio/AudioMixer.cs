// Stand-in for Unity's UnityEngine.Audio.AudioMixer (the engine can't be had here): a value set or
// cleared is printed.
using System;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		public bool SetFloat(string name, float value)
		{
			Console.WriteLine("Mixer " + this.name + " sets " + name + " to " + value);
			return true;
		}

		public bool ClearFloat(string name)
		{
			Console.WriteLine("Mixer " + this.name + " clears " + name);
			return true;
		}
	}
}
