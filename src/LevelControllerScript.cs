using UnityEngine;

/// <summary>
/// The level's state and its message; the level's values start again when it wakes.
/// </summary>
public class LevelControllerScript : MonoBehaviour
{
	static LevelControllerScript inst;

	public int state;
	public string message = "";

	void Awake()
	{
		inst = this;
		GameVars.StartLevel();
	}

	public static LevelControllerScript Inst()
	{
		return inst;
	}

	public static bool IsInPlay()
	{
		return inst != null && inst.state == (int)BaseGlobalScript.GameState.InPlay;
	}

	public void SetState(int state, string message)
	{
		this.state = state;
		this.message = message;
	}

	public void LevelComplete(bool won, string message)
	{
		SetState((int)BaseGlobalScript.GameState.LevelComplete, message);
	}
}
