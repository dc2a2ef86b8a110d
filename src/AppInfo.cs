/*
 * Holds static app-wide settings read by other classes, such as AdController: the display name,
 * package id, service ids, version values and store rating links.
 */
using UnityEngine;

public class AppInfo
{
	public static string appName = "Blobs Adventure";
	
	//android
	public static string android_name = "com.oblelor.blobsadventure";
	
	
	// Analytics
	public static string UnityAnalyticsProjectID = "YOUR_UNITY_ANALYTICS_PROJECT_ID";
	
	// Unity Ads
	public static string UnityAdsID_Android = "YOUR_UNITY_ADS_ANDROID_ID";
	public static string UnityAdsID_IOS = "YOUR_UNITY_ADS_IOS_ID";
		
	
	/// <summary>
	/// Version name and version code are kept as strings, not numbers.
	/// </summary>
	public static string Android_Bundle_Version = "1.01";
	public static string Android_Version_Code = "2";

	
	
	// games rating --------------------
	public static string GooglePlay_Ratings_URL = "market://details?id=com.oblelor.blobsadventure";
	public static string Amazon_Ratings_URL = "amzn://apps/android?asin=YOUR_AMAZON_ASIN";
	
}
