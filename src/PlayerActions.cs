/*
 * Binds named actions to default keys: the arrow keys form a two-axis move, Escape pauses, and 1
 * and 2 are debug actions.
 */
using InControl;
using UnityEngine;

/// <summary>
/// The controller's actions on OUYA and Fire TV.
/// </summary>
public class PlayerActions : PlayerActionSet
{
	public PlayerTwoAxisAction moveAction;
	public PlayerAction pauseAction;
	public PlayerAction debug1Action;
	public PlayerAction debug2Action;

	public PlayerActions()
	{
		// The order is left, right, down, up, so X is right minus left; holding both keys gives 0.
		moveAction = CreateTwoAxisPlayerAction(Bind("Move Left", KeyCode.LeftArrow), Bind("Move Right", KeyCode.RightArrow),
		                                       Bind("Move Down", KeyCode.DownArrow), Bind("Move Up", KeyCode.UpArrow));
		pauseAction = Bind("Pause", KeyCode.Escape);
		debug1Action = Bind("Debug1", KeyCode.Alpha1);
		debug2Action = Bind("Debug2", KeyCode.Alpha2);
	}

	PlayerAction Bind(string name, KeyCode key)
	{
		PlayerAction action = CreatePlayerAction(name);
		action.AddDefaultBinding(key);
		return action;
	}
}
