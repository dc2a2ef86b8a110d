// Stand-in for Unity's UnityEngine.MeshRenderer (the engine can't be had here): nothing is drawn.
namespace UnityEngine
{
	public class MeshRenderer : Component
	{
	}
}
