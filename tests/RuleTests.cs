/*
 * Each test restarts the example level through Level.Start, drives it by holding keys with
 * Input.SetKey and advancing time with Level.Run, then checks the player's rigidbody, GameVars,
 * the level controller's state or the printed sound lines. The tests depend on fixed spots in that
 * level: (-5.9, 0) kills the player, (-10, 10) is steep ground and (0, 8.6) is at the rocket.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ScaleToGivesTheWorkedExamplesOfTheComments()
	{
		Assert.Equal(0.5f, TNUtils.ScaleTo(1, 0, 0, 2, 1));
		Assert.Equal(1f, TNUtils.ScaleTo(0.5f, 1.5f, 0, 1, 0.5f));
		Assert.Equal(1f, TNUtils.ScaleTo(2, 0, 0, 5, 2.5f));
		Assert.Equal(0.5f, TNUtils.ScaleTo(1, 0, 0, 3, 1.5f));
	}

	[Fact]
	public void InputStopsPushingAtTheSpeedCapAndTheBallCoastsToAStop()
	{
		Level.Start();
		Input.SetKey(KeyCode.RightArrow, true);
		// Three seconds of held input reaches the cap, and the 4.9 to 5.1 band puts it near 5
		// units per second.
		Level.Run(3);
		Assert.InRange(Level.Body().velocity.x, 4.9f, 5.1f);
		Input.SetKey(KeyCode.RightArrow, false);
		// With the key released and no further push, one second must bring the speed under 0.05.
		Level.Run(1);
		Assert.True(Level.Body().velocity.magnitude < 0.05f);
	}

	[Fact]
	public void SteepGroundGetsNoPush()
	{
		Level.Start();
		Level.MovePlayer(-10, 10);
		Input.SetKey(KeyCode.RightArrow, true);
		Level.Run(0.5f);
		// Exact zero, so the steep spot must get no push at all, however small.
		Assert.Equal(0, Level.Body().velocity.x);
	}

	[Fact]
	public void DeathWithTheLastLifeShowsTheNoLivesOverlay()
	{
		Level.Start();
		// With one life left, this death uses it up, so after the 2.1 s death sequence the overlay
		// shows instead of a respawn.
		GameVars.numLivesRemaining = 1;
		GameVars.playerScr.RestartAtlastCheckpointFromPauseScreen();
		Assert.Contains("Sound sfx_death_drowning", Level.Printed());
		Level.Run(2.1f);
		Assert.Equal(0, GameVars.numLivesRemaining);
		Assert.NotNull(GameObject.Find("NoLivesLeftOverlay"));
		GameVars.playerScr.RestartAfterWatchingVideo();
		Assert.False(GameVars.playerScr.IsDead());
	}

	[Fact]
	public void DeathWithNoCheckpointReachedEndsInYouDied()
	{
		Level.Start();
		// With the checkpoint cleared to null, the death at (-5.9, 0) has no respawn point and
		// ends the level.
		GameVars.ReachedCheckpoint(null);
		Level.MovePlayer(-5.9f, 0);
		Level.Run(2.1f);
		Assert.Equal((int)BaseGlobalScript.GameState.YouDied, LevelControllerScript.Inst().state);
		Assert.Equal("You Died!", LevelControllerScript.Inst().message);
	}

	[Fact]
	public void InvulnerablePlayerIsNotKilled()
	{
		Level.Start();
		GameVars.debugInvulnerable = true;
		Level.MovePlayer(-5.9f, 0);
		Level.Run(0.1f);
		Assert.False(GameVars.playerScr.IsDead());
	}

	[Fact]
	public void DeathEndsThePowerupAndRunsItsCallbackOnce()
	{
		Level.Start();
		int stops = 0;
		GameVars.playerScr.StartPowerup(PlayerScript.PowerupMode.Speed, 10, () => stops++);
		GameVars.playerScr.RestartAtlastCheckpointFromPauseScreen();
		Level.Run(3);
		// The death must end the 10 s powerup early and run its callback exactly once.
		Assert.Equal(1, stops);
		Assert.Equal(PlayerScript.PowerupMode.None, GameVars.playerScr.GetActivePowerup());
	}

	[Fact]
	public void ClosedRocketLeavesThePlayerOutside()
	{
		Level.Start();
		Level.MovePlayer(0, 8.6f);
		Level.Run(0.5f);
		Assert.Equal((int)BaseGlobalScript.GameState.InPlay, LevelControllerScript.Inst().state);
		// The player must stay unparented and play must go on while the rocket is closed.
		Assert.Null(GameVars.playerGO.transform.parent);
	}
}
