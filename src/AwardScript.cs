using UnityEngine;

/// <summary>
/// Holds the level's three award thresholds, in stars.
/// </summary>
public class AwardScript : MonoBehaviour
{
	public static int[] awardStarAmounts;

	public int[] starAmounts;

	void Awake()
	{
		awardStarAmounts = starAmounts;
	}

	public static int GetMinimumStarsNeeded()
	{
		return awardStarAmounts[0];
	}
}
