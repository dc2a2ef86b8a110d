// Stand-in for Unity's UnityEngine.Time (the engine can't be had here): one fixed step a frame,
// scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return fixedDeltaTime * timeScale; }
		}
	}
}
