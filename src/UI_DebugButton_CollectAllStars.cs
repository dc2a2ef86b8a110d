/*
 * Debug button that, when pressed, marks up to five collectable stars in the scene as collected.
 */
using UnityEngine;

public class UI_DebugButton_CollectAllStars : UI_Debug_Screen_Base
{
    // Use this for initialization
    public void Start()
    {
        base.Start();

        AddButtonGO(gameObject, buttonPressed);
    }

    public void buttonPressed(GameObject go)
    {
        int numStarCollect = 5;
        StarScript[] starScrArr = FindObjectsOfType<StarScript>();
        int starsCollected = 0;
        foreach (StarScript starScr in starScrArr)
        {
            if (starScr.CanBeCollected())
            {
                starScr.Collected();
                ++starsCollected;
                // Stops after five; stars that cannot be collected are skipped and don't count
                // toward the limit.
                if (starsCollected >= numStarCollect)
                    break;
            }
        }
    }
}
