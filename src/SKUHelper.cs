using UnityEngine;

/// <summary>
/// Tells the device from the model that the engine reports.
/// </summary>
public class SKUHelper
{
	public static bool IsOUYA()
	{
		return SystemInfo.deviceModel.Contains("OUYA");
	}

	public static bool IsFireTV()
	{
		return SystemInfo.deviceModel.StartsWith("Amazon AFT");
	}
}
