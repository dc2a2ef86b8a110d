/*
 * Wraps Unity Ads for two placements, an interstitial and a rewarded video. InitOnce must run
 * first, because every show call and ready check returns early while the shared static flag is
 * false. A rewarded show keeps the caller's callback in a static field, and RewardAdShown hands
 * the ad result on to it.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class AdController
{
	static bool isInitialized = false;

	
	///////////////////////////
	/// Unity Ads
	///////////////////////////

	public static bool IsIntersitialReady_Unity()
	{
		if (!isInitialized)
		{
			return false;
		}
		if (!Advertisement.isReady(videoAdZone))
		{
			return false;
		}
		return true;
	}

	public static void ShowIntersitial_Unity()
	{
		if (!isInitialized)
		{
			return;
		}
		Advertisement.Show(videoAdZone);
	}


	

	public static bool IsRewardAdReady_Unity()
	{
		if (!isInitialized)
		{
			return false;
		}
		if (!Advertisement.isReady(rewardedVideoAdZone))
		{
			return false;
		}
		return true;
	}

	public delegate void AdCompleteCallback(ShowResult result);
	static AdCompleteCallback rewardAdCallback;
	
	/// <summary>
	/// The callback is stored before the initialization check. When not initialized, nothing is
	/// shown and the callback is never called.
	/// </summary>
	public static void ShowRewardAd_Unity(AdCompleteCallback cb)
	{
		rewardAdCallback = cb;
		if (!isInitialized)
		{
			return;
		}
		Advertisement.Show(rewardedVideoAdZone, new ShowOptions { resultCallback = RewardAdShown });
	}

	
	static void RewardAdShown(ShowResult result)
	{
		Debug.LogError(" RewardAdShown " + result);
		rewardAdCallback(result);
	}





	
	
	
	
	///////////////////////////
	/// INIT
	///////////////////////////
	static string videoAdZone = "defaultVideoAndPictureZone";
	static string rewardedVideoAdZone = "rewardedVideoZone";

	public static void InitOnce()
	{
		if (isInitialized)
		{
			return;
		}
		isInitialized = true;
		// Only the Android id is passed here, whatever the platform.
		Advertisement.Initialize(AppInfo.UnityAdsID_Android);
	}
}
