using UnityEngine;

public class BaseCheckpointScript : BaseGO
{
	/// <summary>
	/// Unity sends Reset only in the editor, so the checkpoint calls it itself when it wakes.
	/// </summary>
	void Awake()
	{
		Reset();
	}

	public virtual void Reset()
	{
		GameVars.AddCheckpoint(gameObject);
	}

	public virtual Vector3 GetPlayerResetPosition()
	{
		return transform.position;
	}

	public virtual void PlayerRestart()
	{
	}
}
