// Stand-in for Unity's UnityEngine.Keyframe (the engine can't be had here).
namespace UnityEngine
{
	public struct Keyframe
	{
		public float time;
		public float value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}
}
