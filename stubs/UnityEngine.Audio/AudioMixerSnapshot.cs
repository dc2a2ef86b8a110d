// Stand-in for Unity's UnityEngine.Audio.AudioMixerSnapshot (the engine can't be had here): a change
// of snapshot is printed.
using System;

namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot : Object
	{
		static AudioMixerSnapshot current;

		public void TransitionTo(float timeToReach)
		{
			if (current != this)
			{
				current = this;
				Console.WriteLine("Mixer snapshot " + name);
			}
		}
	}
}
