/*
 * Debug button that asks the player script to jump to the next checkpoint when pressed.
 */
using UnityEngine;

public class UI_DebugButton_NextCheckpoint : UI_Debug_Screen_Base
{
    // Use this for initialization
    public void Start()
    {
        base.Start();

        AddButtonGO(gameObject, buttonPressed);
    }

    public void buttonPressed(GameObject go)
    {
        GameVars.playerScr.Debug_GoToNextCheckpoint();
    }
}
