// Stand-in for Unity's UnityEngine.Collider (the engine can't be had here): an axis-aligned box of
// the given size around the object's position.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		internal Vector3 min
		{
			get { return transform.position - size / 2; }
		}

		internal Vector3 max
		{
			get { return transform.position + size / 2; }
		}

		internal bool Overlaps(Collider o)
		{
			return min.x <= o.max.x && o.min.x <= max.x && min.y <= o.max.y && o.min.y <= max.y && min.z <= o.max.z && o.min.z <= max.z;
		}
	}
}
