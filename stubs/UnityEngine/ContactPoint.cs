// Stand-in for Unity's UnityEngine.ContactPoint (the engine can't be had here).
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 normal;
	}
}
