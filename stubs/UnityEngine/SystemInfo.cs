// Stand-in for Unity's UnityEngine.SystemInfo (the engine can't be had here): the host sets the model.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceModel = "PC";
	}
}
