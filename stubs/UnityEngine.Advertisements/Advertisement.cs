// Stand-in for Unity Ads (an ad service that can't be had here): ready once initialized; Show prints
// the zone and reports the ad as skipped.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string appId)
		{
			Console.WriteLine("Ads initialized for " + appId);
			initialized = true;
		}

		public static bool isReady(string zoneId)
		{
			return initialized;
		}

		public static void Show(string zoneId)
		{
			Show(zoneId, null);
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Ad shown in zone " + zoneId);
			options?.resultCallback?.Invoke(ShowResult.Skipped);
		}
	}
}
