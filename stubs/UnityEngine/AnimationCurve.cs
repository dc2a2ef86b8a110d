// Stand-in for Unity's UnityEngine.AnimationCurve (the engine can't be had here): its keys.
namespace UnityEngine
{
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}
	}
}
