// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (the engine can't be had here):
// LoadScene empties the stand-in engine's scene; the host then builds the level in code.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Scene active;

		public static void LoadScene(string sceneName)
		{
			Engine.Clear();
			active.name = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}
