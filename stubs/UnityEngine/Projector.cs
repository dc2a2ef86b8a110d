// Stand-in for Unity's UnityEngine.Projector (the engine can't be had here): nothing is drawn.
namespace UnityEngine
{
	public class Projector : Component
	{
		public float orthographicSize;
	}
}
