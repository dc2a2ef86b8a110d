// Stand-in for Unity's UnityEngine.Mathf (the engine can't be had here): the math the scripts call.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180;

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Floor(float f)
		{
			return MathF.Floor(f);
		}

		public static float Clamp01(float f)
		{
			return Math.Clamp(f, 0, 1);
		}
	}
}
