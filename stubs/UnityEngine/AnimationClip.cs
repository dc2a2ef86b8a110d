// Stand-in for Unity's UnityEngine.AnimationClip (the engine can't be had here): its curves by property.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public bool legacy;
		public WrapMode wrapMode;
		Dictionary<string, AnimationCurve> curves = new Dictionary<string, AnimationCurve>();

		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves[relativePath + "/" + type.Name + "." + propertyName] = curve;
		}
	}
}
