/*
 * Asks the level, preference and game-variable stores to save, then flushes PlayerPrefs.
 */
using UnityEngine;

public class SaveData
{
    public static void SaveAll()
    {
        LevelManager.Inst().Save();
        PreferencesScript.Save();
        GameVars.Save();

        PlayerPrefs.Save();
    }

}
