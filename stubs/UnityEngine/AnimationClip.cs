// Stand-in for Unity's UnityEngine.AnimationClip (the engine can't be had here): curves are not evaluated.
using System;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public bool legacy;
		public WrapMode wrapMode;
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
		}
	}
}
