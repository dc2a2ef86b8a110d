using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// One test a job (J1-J19 of GAPS.md), through the example host's level and screens.
/// </summary>
public class JobTests
{
	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	[Fact]
	public void J01_OpeningHoldsThePlayerThenReleasesIt()
	{
		// The player is held at the start for about three seconds and does not move before the
		// rocket opens.
		Level.Start(released: false);
		Level.AssertAt(GameVars.playerGO, 0, 0.5f, 0);
		// Find sees only active objects, so null here means hidden.
		Assert.Null(Find("Inner"));
		Assert.Null(Find("Body"));
		Input.SetKey(KeyCode.UpArrow, true);
		// Still held at 2.9 s; released by 3.1 s.
		Level.Run(2.9f);
		Level.AssertAt(GameVars.playerGO, 0, 0.5f, 0);
		Level.Run(0.2f);
		Assert.NotNull(Find("Inner"));
		Assert.NotNull(Find("Body"));
		Assert.Contains("Sound sfx_rocket_start plays", Level.Printed());
		Assert.Contains("Sound sfx_rocket_engine stops", Level.Printed());
		Level.Run(1);
		Assert.True(GameVars.playerGO.transform.position.z > 0.1f);
	}

	[Fact]
	public void J02_ArrowsRollTheBallAndTheCameraAndFaceFollow()
	{
		Level.Start();
		Input.SetKey(KeyCode.RightArrow, true);
		Level.Run(1);
		Assert.True(Level.Body().velocity.x > 3);
		Vector3 face = Find("mouthHolder").transform.rotation * Vector3.forward;
		// An x above 0.99 means the face has turned toward +x, the way the ball rolls.
		Assert.True(face.x > 0.99f);
		// The camera offset (0, 3, -5), from a player at y 0.5 and z 0, gives y 3.5 and z -5.
		Level.AssertAt(Find("GameCamera"), GameVars.playerGO.transform.position.x, 3.5f, -5);
	}

	[Fact]
	public void J03_DeathObjectKillsAndThePlayerRespawnsAtTheCheckpoint()
	{
		Level.Start();
		GameObject crate = Find("Crate");
		// The crate is moved out of the way so its reset to (3, 0.5, 3) can be checked.
		crate.transform.position = new Vector3(9, 9, 9);
		// x -5.9 touches the spikes at x -6.
		Level.MovePlayer(-5.9f, 0);
		Level.Run(0.04f);
		Assert.True(GameVars.playerScr.IsDead());
		Assert.Null(Find("HUD"));
		Assert.NotNull(TNUtils.GetChildGO(GameVars.playerGO, "PlayerSlicedObj"));
		Assert.Contains("Sound sfx_death_sliced", Level.Printed());
		Level.Run(2);
		Assert.False(GameVars.playerScr.IsDead());
		// Three lives at the start, one of them lost.
		Assert.Equal(2, GameVars.numLivesRemaining);
		Assert.NotNull(Find("HUD"));
		// The player respawns at the rocket's ExitPosition: z -1 plus a local 1 gives 0.
		Level.AssertAt(GameVars.playerGO, 0, 0.5f, 0);
		Level.AssertAt(crate, 3, 0.5f, 3);
	}

	[Fact]
	public void J04_UnderWaterTheHudCountsDownThenThePlayerDrowns()
	{
		Level.Start();
		Level.MovePlayer(8, 0);
		Level.Run(1);
		Assert.Contains("Sound sfx_enter_water", Level.Printed());
		Assert.Contains("Mixer snapshot InWater", Level.Printed());
		// After one second the counter reads 4, so death comes at 5 s: alive at 4.9 s, dead at 5.1
		// s.
		Assert.Equal("4", Level.Text("InWaterText"));
		Assert.Equal("0", Level.Text("InWaterText2"));
		Level.Run(3.9f);
		Assert.False(GameVars.playerScr.IsDead());
		Level.Run(0.2f);
		Assert.True(GameVars.playerScr.IsDead());
		Assert.Contains("Sound sfx_death_drowning", Level.Printed());
	}

	[Fact]
	public void J05_SpeedPowerupPushesHarderAndItsCallbackRunsOnceWhenItEnds()
	{
		Level.Start();
		int stops = 0;
		GameVars.playerScr.StartPowerup(PlayerScript.PowerupMode.Speed, 1, () => stops++);
		Input.SetKey(KeyCode.RightArrow, true);
		Level.Run(0.02f);
		// One step of push with the speed power-up.
		Assert.Equal(0.5f, Level.Body().velocity.x, 3);
		Level.Run(1);
		Assert.Equal(1, stops);
		Assert.Equal(PlayerScript.PowerupMode.None, GameVars.playerScr.GetActivePowerup());
		Level.Run(1);
		// The extra second must not call the callback again.
		Assert.Equal(1, stops);
	}

	[Fact]
	public void J06_ACarriedObjectLosesItsPhysicsAndStaysAhead()
	{
		Level.Start();
		GameObject bucket = new GameObject("Bucket");
		bucket.AddComponent<Rigidbody>();
		bucket.AddComponent<Animation>();
		bucket.AddComponent<Collider>();
		Assert.True(GameVars.playerScr.AttachCarryObject(bucket));
		// A second object is refused while one is carried.
		Assert.False(GameVars.playerScr.AttachCarryObject(new GameObject("Other")));
		Assert.Null(bucket.GetComponent<Rigidbody>());
		Assert.Null(bucket.GetComponent<Animation>());
		Assert.Null(bucket.GetComponent<Collider>());
		Input.SetKey(KeyCode.RightArrow, true);
		Level.Run(0.5f);
		// The carried object is kept 0.5 ahead on x, the direction of travel.
		Vector3 ahead = GameVars.playerGO.transform.position + new Vector3(0.5f, 0, 0);
		Level.AssertAt(bucket, ahead.x, ahead.y, ahead.z);
		Assert.Same(bucket, GameVars.playerScr.GetCarryObject());
		GameVars.playerScr.UnattachCarryObject();
		Assert.Null(GameVars.playerScr.GetCarryObject());
	}

	[Fact]
	public void J07_AnotherObjectHoldsThePlayerUntilItReleasesIt()
	{
		Level.Start();
		GameVars.playerScr.SetControlFromOtherObject();
		Input.SetKey(KeyCode.RightArrow, true);
		Level.Run(0.5f);
		Assert.True(GameVars.playerScr.IsUnderControlFromOtherObject());
		Assert.True(Level.Body().isKinematic);
		// The body is kinematic while held, so the arrow key moves nothing.
		Level.AssertAt(GameVars.playerGO, 0, 0.5f, 0);
		GameVars.playerScr.ReleaseControlFromOtherObject();
		Level.Run(0.5f);
		Assert.True(GameVars.playerGO.transform.position.x > 0.1f);
	}

	[Fact]
	public void J08_TrampolinePlaysItsSound()
	{
		Level.Start();
		// z -5.5 touches the trampoline at z -6.
		Level.MovePlayer(0, -5.5f);
		Level.Run(0.02f);
		Assert.Contains("Sound sfx_trampoline plays", Level.Printed());
	}

	[Fact]
	public void J09_OpenRocketTakesThePlayerAndCountsTheStars()
	{
		Level.Start();
		// No stars are collected yet.
		Assert.Equal("0/3", Level.Text("TextAmount"));
		Assert.NotNull(Find("ImageCross"));
		Assert.Null(Find("ImageTick"));
		foreach (StarScript star in Object.FindObjectsOfType<StarScript>())
		{
			star.Collected();
		}
		// Close enough to enter the RocketExit box, which spans z 9 to 11.
		Level.MovePlayer(0, 8.6f);
		Level.Run(0.04f);
		Assert.Equal("6", Level.Text("TextAmount"));
		Assert.NotNull(Find("ImageTick"));
		Assert.Equal((int)BaseGlobalScript.GameState.LevelComplete, LevelControllerScript.Inst().state);
		Assert.Null(Find("OSDContainer"));
		Assert.Null(Find("RocketInfo"));
		Level.Run(1.5f);
		// All six stars reach the third threshold (3, 5, 6), so ImageAward3 appears.
		Assert.Equal("6/6", Level.Text("TextStarsCount"));
		Assert.Contains("Animation appear plays on ImageAward3", Level.Printed());
		Level.Run(1.5f);
		Assert.Equal(2, LevelControllerScript.Inst().state);
		Assert.True(GameVars.playerGO.transform.position.y > 3);
	}

	[Fact]
	public void J10_TriggerBoxSwitchSendsClickedOnFirstEntryOnly()
	{
		Level.Start();
		Assert.Null(Find("SwitchBox").GetComponent<MeshRenderer>());
		Level.MovePlayer(0, 5);
		Level.Run(0.04f);
		// Leaving and entering again must not send a second message.
		Level.MovePlayer(0, 0);
		Level.Run(0.04f);
		Level.MovePlayer(0, 5);
		Level.Run(0.04f);
		Assert.Equal(1, Find("Door").GetComponent<SwitchTarget>().messagesReceived);
		Assert.Contains("Door got switch message Clicked", Level.Printed());
	}

	[Fact]
	public void J11_SoundsPlayByNameUnlessMutedOrFarAway()
	{
		Level.Start();
		AudioHolderScript.Music("music_level1");
		AudioHolderScript.Music("music_level1");
		// Six units away, this sound is expected not to play.
		AudioHolderScript.OneShotAt("sfx_dead_1", new Vector3(0, 0, 6));
		AudioHolderScript.OneShotAtRandom(new[] { "sfx_dead_2" }, Vector3.zero);
		Assert.Equal("sfx_dead_3", AudioHolderScript.GetClipByName("sfx_dead_3").name);
		AudioHolderScript.SetMuteState(true);
		AudioHolderScript.OneShot("sfx_dead_4");
		AudioHolderScript.SetMuteState(false);
		string printed = Level.Printed();
		// Split yields one more piece than there are matches, so a single element after the first
		// means the music played once despite two calls.
		Assert.Single(printed.Split("music_level1 (loop) plays")[1..]);
		Assert.DoesNotContain("sfx_dead_1", printed);
		Assert.Contains("Sound sfx_dead_2 plays", printed);
		Assert.Contains("Mixer Master sets Volume to -80", printed);
		Assert.DoesNotContain("sfx_dead_4", printed);
		Assert.Contains("Mixer Master clears Volume", printed);
	}

	[Fact]
	public void J12_AdsAreReadyOnlyAfterInitAndTheRewardCallbackGetsTheResult()
	{
		Level.Start(released: false);
		Assert.False(AdController.IsIntersitialReady_Unity());
		Assert.False(AdController.IsRewardAdReady_Unity());
		AdController.InitOnce();
		Assert.True(AdController.IsIntersitialReady_Unity());
		Assert.True(AdController.IsRewardAdReady_Unity());
		AdController.ShowIntersitial_Unity();
		ShowResult? result = null;
		AdController.ShowRewardAd_Unity(r => result = r);
		// The callback has already run by the time ShowRewardAd_Unity returns.
		Assert.Equal(ShowResult.Skipped, result);
		Assert.Contains("Ad shown in zone defaultVideoAndPictureZone", Level.Printed());
		Assert.Contains("Ad shown in zone rewardedVideoZone", Level.Printed());
	}

	[Fact]
	public void J13_AnalyticsStartWithTheProjectId()
	{
		Level.Start(released: false);
		Assert.Contains("Analytics started for project " + AppInfo.UnityAnalyticsProjectID, Level.Printed());
	}

	[Fact]
	public void J14_SaveAllWritesProgressPreferencesAndGameValues()
	{
		Level.Start(released: false);
		// A fresh temporary file keeps runs from reading each other's saves.
		PlayerPrefs.path = Path.GetTempFileName();
		Find("DebugCollectStars").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
		SaveData.SaveAll();
		// Saved again with fewer stars; the stored best of 5 must stay.
		GameVars.numStarsCollected = 1;
		SaveData.SaveAll();
		string saved = File.ReadAllText(PlayerPrefs.path);
		Assert.Contains("Level1_stars=5", saved);
		Assert.Contains("sensitivity=0.5", saved);
		Assert.Contains("numLivesRemaining=3", saved);
		Assert.Contains("OUYA_Unlocked=0", saved);
	}

	static void Click(string button)
	{
		ExampleHost.Execute("click " + button);
	}

	static string Screen()
	{
		// The first active screen of the three, checked in this order.
		return Find("UI_TitleScreen") != null ? "title" : Find("UI_Credits") != null ? "credits" : Find("UI_Purchase_OUYA") != null ? "purchase" : "none";
	}

	[Fact]
	public void J15_CreditsOpenTheStudioLinksAndGoBackAfterAPause()
	{
		Level.Start(released: false);
		ExampleHost.Execute("screen UI_Credits");
		// The screen is opened twice; each link must still open only once.
		ExampleHost.Execute("screen UI_Credits");
		Click("btn_solnovio");
		Click("btn_zenrator");
		Assert.Single(Level.Printed().Split("Open URL http://www.studio-one.example")[1..]);
		Assert.Contains("Open URL http://www.studio-two.example", Level.Printed());
		Click("btn_back");
		// Back reaches the title between 0.26 s and 0.32 s.
		Level.Run(0.26f);
		Assert.Equal("credits", Screen());
		Level.Run(0.06f);
		Assert.Equal("title", Screen());
	}

	[Fact]
	public void J16_PurchaseAnsweredUnpaidShowsTheErrorAndPaidUnlocks()
	{
		Level.Start("OUYA OUYA Console", released: false);
		ExampleHost.Execute("screen UI_Purchase_OUYA");
		Click("btn_buy");
		Assert.Contains("blobsadventure_full", Level.Printed());
		Assert.StartsWith("An error occurred", Level.Text("Text2"));
		Assert.False(GameVars.OUYA_Unlocked);
		// Only the next purchase is answered as paid.
		OuyaSDK.AnswerNextPurchasePaid();
		Click("btn_buy");
		Assert.True(GameVars.OUYA_Unlocked);
		Assert.Equal("Thanks for buying the full game", Level.Text("Text2"));
		Assert.Equal("Return To Game", Level.Text("TextCancel"));
		Assert.Null(Find("BuyNowHolder"));
		// Focus moves to the No button once the game is bought.
		Assert.Same(Find("btn_no"), EventSystem.current.currentSelectedGameObject);
		Click("btn_no");
		Level.Run(0.32f);
		Assert.Equal("title", Screen());
	}

	[Fact]
	public void J17_OuyaLayerStaysOnlyOnOuya()
	{
		Level.Start(released: false);
		Assert.Null(Find("SKULayer_OUYA"));
		// The same level rebuilt with the OUYA device model keeps the layer.
		Level.Start("OUYA OUYA Console", released: false);
		Assert.NotNull(Find("SKULayer_OUYA"));
	}

	[Fact]
	public void J18_DebugButtonsKeysAndControllerActions()
	{
		Level.Start("OUYA OUYA Console");
		ExampleHost.Execute("press Alpha1");
		// Key 1 leaves 5 stars collected; the button then brings the count to 6.
		Assert.Equal(5, GameVars.numStarsCollected);
		Click("DebugCollectStars");
		Assert.Equal(6, GameVars.numStarsCollected);
		ExampleHost.Execute("press Alpha2");
		Assert.True(GameVars.debugInvulnerable);
		Assert.NotNull(Find("Tick"));
		Click("DebugInvulnerable");
		Assert.False(GameVars.debugInvulnerable);
		Assert.Null(Find("Tick"));
		Click("DebugNextCheckpoint");
		Level.AssertAt(GameVars.playerGO, 4, 0.5f, 0);
		// C puts the player back at the start, (0, 0.5, 0).
		ExampleHost.Execute("press C");
		Level.AssertAt(GameVars.playerGO, 0, 0.5f, 0);
	}

	[Fact]
	public void J19_ControllerPauseTogglesThePauseMenuOnOuyaAndFireTV()
	{
		Level.Start("Amazon AFTB");
		ExampleHost.Execute("press Escape");
		Assert.NotNull(Find("PauseMenu"));
		Assert.Equal(0, Time.timeScale);
		ExampleHost.Execute("press Escape");
		Assert.Null(Find("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
		// Rebuilt with the default device, Escape no longer opens the menu.
		Level.Start();
		ExampleHost.Execute("press Escape");
		Assert.Null(Find("PauseMenu"));
	}
}
