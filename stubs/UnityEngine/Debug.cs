// Stand-in for Unity's UnityEngine.Debug (the engine can't be had here): logs go to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
#if DEBUG
		public static bool isDebugBuild = true;
#else
		public static bool isDebugBuild = false;
#endif

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error:" + message);
		}
	}
}
