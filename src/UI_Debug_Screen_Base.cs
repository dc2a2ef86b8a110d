using UnityEngine;

/// <summary>
/// Base of the debug buttons, which show only in a debug build.
/// </summary>
public class UI_Debug_Screen_Base : UI_Screen_Base
{
	public void Start()
	{
		gameObject.SetActive(Debug.isDebugBuild);
	}
}
