// Stand-in for Unity's UnityEngine.Collision (the engine can't be had here): the other object, and
// one contact whose normal is that object's up.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		internal Collision(Collider other)
		{
			gameObject = other.gameObject;
			contacts = new[] { new ContactPoint { normal = other.transform.up } };
		}
	}
}
