// Stand-in for Unity's UnityEngine.Random (the engine can't be had here): only what the scripts call.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded for ints, as in Unity.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}

		public static Quaternion rotation
		{
			get { return Quaternion.Euler(new Vector3(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f))); }
		}
	}
}
