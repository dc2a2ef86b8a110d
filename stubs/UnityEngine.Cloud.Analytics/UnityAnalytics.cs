// Stand-in for Unity Analytics (an analytics service that can't be had here): StartSDK prints the id.
using System;

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		public static void StartSDK(string appId)
		{
			Console.WriteLine("Analytics started for project " + appId);
		}
	}
}
