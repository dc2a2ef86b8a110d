/*
 * Debug button that toggles the global invulnerable flag, with a child "Tick" object showing its
 * current state.
 */
using UnityEngine;

public class UI_DebugButton_Invulnerable : UI_Debug_Screen_Base
{
    private GameObject tickGO;

    public void Start()
    {
        base.Start();

        tickGO = TNUtils.GetChildGO(gameObject, "Tick");

        // Matches the tick to the flag's existing value before any press.
        SetButton();

        AddButtonGO(gameObject, buttonPressed);
    }

    public void buttonPressed(GameObject go)
    {
        GameVars.debugInvulnerable = !GameVars.debugInvulnerable;

        SetButton();
    }

    private void SetButton()
    {
        tickGO.SetActive(GameVars.debugInvulnerable);
    }

}
