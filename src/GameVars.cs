using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Values shared by the scripts. The level's values start again with each level; lives and the
/// unlock carry on.
/// </summary>
public static class GameVars
{
	public static GameObject playerGO;
	public static PlayerScript playerScr;
	public static int numPlayers;
	public static GameObject exitGO;
	public static int numStarsCollected;
	public static int totalStars;
	public static int numLivesRemaining = 3;
	public static int numLivesLostOnLevel;
	public static bool debugInvulnerable;
	public static bool OUYA_Unlocked;
	public static GameObjDB gameObjDB;

	static List<GameObject> checkpoints = new List<GameObject>();
	static int lastReachedCheckpoint = -1;

	public static void StartLevel()
	{
		numPlayers = 0;
		numStarsCollected = 0;
		totalStars = 0;
		numLivesLostOnLevel = 0;
		checkpoints.Clear();
		lastReachedCheckpoint = -1;
	}

	/// <summary>
	/// Checkpoints are kept in the order they are added.
	/// </summary>
	public static void AddCheckpoint(GameObject go)
	{
		checkpoints.Add(go);
	}

	public static void ReachedCheckpoint(GameObject go)
	{
		lastReachedCheckpoint = checkpoints.IndexOf(go);
	}

	/// <summary>
	/// Null when no checkpoint has been reached.
	/// </summary>
	public static BaseCheckpointScript GetLastReachedCheckpoint()
	{
		if (lastReachedCheckpoint < 0)
		{
			return null;
		}
		return checkpoints[lastReachedCheckpoint].GetComponent<BaseCheckpointScript>();
	}

	/// <summary>
	/// The checkpoint after the last reached one, wrapping round; it counts as reached.
	/// </summary>
	public static BaseCheckpointScript GetNextDebugCheckpoint()
	{
		lastReachedCheckpoint = (lastReachedCheckpoint + 1) % checkpoints.Count;
		return GetLastReachedCheckpoint();
	}

	public static void Save()
	{
		PlayerPrefs.SetInt("numLivesRemaining", numLivesRemaining);
		PlayerPrefs.SetInt("OUYA_Unlocked", OUYA_Unlocked ? 1 : 0);
	}
}
