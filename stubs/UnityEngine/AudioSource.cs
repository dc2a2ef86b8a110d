// Stand-in for Unity's UnityEngine.AudioSource (the engine can't be had here): what would play is printed.
using System;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			Console.WriteLine("Sound " + clip?.name + (loop ? " (loop)" : "") + " plays on " + gameObject.name);
		}

		public void Stop()
		{
			Console.WriteLine("Sound " + clip?.name + " stops on " + gameObject.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("Sound " + clip.name + " plays at " + position);
		}
	}
}
