// Stand-in for Unity's UnityEngine.Rigidbody (the engine can't be had here): no gravity; the
// engine's physics step moves a non-kinematic body by its velocity.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		/// <summary>
		/// A continuous force over one physics step on a mass of 1, as Unity's default force mode.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
			{
				velocity += force * Time.deltaTime;
			}
		}
	}
}
