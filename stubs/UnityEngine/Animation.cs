// Stand-in for Unity's legacy UnityEngine.Animation (the engine can't be had here): it holds the
// clips by name; a clip it holds, when played, is printed, not evaluated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Component
	{
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public void Play(string animation)
		{
			if (clips.ContainsKey(animation))
			{
				Console.WriteLine("Animation " + animation + " plays on " + gameObject.name);
			}
		}

		public void Stop()
		{
		}

		public void Sample()
		{
		}
	}
}
