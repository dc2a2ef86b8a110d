/*
 * Lazily creates one shared instance and keeps the highest star count per scene name, e.g. under
 * the key Level1_stars.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager
{
	static LevelManager inst;

	public static LevelManager Inst()
	{
		if (inst == null)
		{
			inst = new LevelManager();
		}
		return inst;
	}

	/// <summary>
	/// Keeps the active level's best star count.
	/// </summary>
	public void Save()
	{
		string key = SceneManager.GetActiveScene().name + "_stars";
		// Only a higher count overwrites; a missing key reads as 0.
		if (GameVars.numStarsCollected > PlayerPrefs.GetInt(key, 0))
		{
			PlayerPrefs.SetInt(key, GameVars.numStarsCollected);
		}
	}
}
