// Stand-in for Unity's UnityEngine.SceneManagement.Scene (the engine can't be had here).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}
}
