/*
 * Each star adds itself to the level total on Start, counts once when collected, then hides.
 */
using UnityEngine;

public class StarScript : MonoBehaviour
{
	bool collected;

	void Start()
	{
		GameVars.totalStars++;
	}

	public bool CanBeCollected()
	{
		return !collected;
	}

	public void Collected()
	{
		// CanBeCollected reads this flag, so a second collection is refused.
		collected = true;
		GameVars.numStarsCollected++;
		gameObject.SetActive(false);
	}
}
