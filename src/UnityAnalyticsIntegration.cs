/*
 * Starts Unity Analytics in Start, using the project ID from AppInfo.
 */
using UnityEngine;

public class UnityAnalyticsIntegration : MonoBehaviour { 
    
    // Use this for initialization
    void Start() { 
        UnityEngine.Cloud.Analytics.UnityAnalytics.StartSDK(AppInfo.UnityAnalyticsProjectID);
    }
    

}
