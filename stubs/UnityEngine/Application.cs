// Stand-in for Unity's UnityEngine.Application (the engine can't be had here): a URL opened is printed.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL " + url);
		}
	}
}
