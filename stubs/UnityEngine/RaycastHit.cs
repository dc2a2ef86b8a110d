// Stand-in for Unity's UnityEngine.RaycastHit (the engine can't be had here).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 normal;
		public float distance;
	}
}
