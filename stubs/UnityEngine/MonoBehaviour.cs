// Stand-in for Unity's UnityEngine.MonoBehaviour (the engine can't be had here): the engine sends
// its messages (Awake, Start, FixedUpdate, Update, LateUpdate, collisions) by reflection.
namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
	}
}
