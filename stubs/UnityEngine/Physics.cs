// Stand-in for Unity's UnityEngine.Physics (the engine can't be had here): a ray against the
// collider boxes; the nearest box hit gives the hit, its normal being the collider's up. A box that
// holds the origin is not hit, as in Unity.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			float[] o = { origin.x, origin.y, origin.z };
			float[] d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				float[] lo = { c.min.x, c.min.y, c.min.z };
				float[] hi = { c.max.x, c.max.y, c.max.z };
				float near = float.MinValue;
				float far = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
						{
							far = -1;
						}
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i];
					float t2 = (hi[i] - o[i]) / d[i];
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near < hit.distance)
				{
					hit = new RaycastHit { normal = c.transform.up, distance = near };
				}
			}
			return hit.distance < float.MaxValue;
		}
	}
}
