// Stand-in for Unity's UnityEngine.Quaternion (the engine can't be had here): the math the scripts
// call, handed on to System.Numerics; LookRotation and Euler follow Unity's conventions.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return N.Quaternion.Identity; } }

		public static Quaternion LookRotation(Vector3 forward)
		{
			return LookRotation(forward, Vector3.up);
		}

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			// A zero forward vector gives identity here, as in Unity, which also logs a message;
			// this stub logs nothing.
			if (forward.magnitude < 1e-6f)
			{
				return identity;
			}
			N.Vector3 f = N.Vector3.Normalize(forward);
			N.Vector3 r = N.Vector3.Cross(upwards, f);
			if (r.LengthSquared() < 1e-8f)
			{
				r = N.Vector3.Cross(N.Vector3.UnitZ, f);
			}
			r = N.Vector3.Normalize(r);
			N.Vector3 u = N.Vector3.Cross(f, r);
			return N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
		}

		public static Quaternion Euler(Vector3 degrees)
		{
			return N.Quaternion.CreateFromYawPitchRoll(degrees.y * Mathf.Deg2Rad, degrees.x * Mathf.Deg2Rad, degrees.z * Mathf.Deg2Rad);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return N.Quaternion.Slerp(a, b, Mathf.Clamp01(t));
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return N.Quaternion.Inverse(q);
		}

		public static implicit operator N.Quaternion(Quaternion q)
		{
			return new N.Quaternion(q.x, q.y, q.z, q.w);
		}

		public static implicit operator Quaternion(N.Quaternion q)
		{
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return (N.Quaternion)a * (N.Quaternion)b;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			return N.Vector3.Transform(v, q);
		}
	}
}
