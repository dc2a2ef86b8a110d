/*
 * Build creates every object with AddComponent in an order that matters: a component whose Awake
 * looks up its children, or registers in the shared GameVars, must find them already made. Run
 * then steps frames, Execute parses one text command and drives input, the UI or the player, and
 * Status packs the shared state into one line. Build clears time, Run advances it, and Status
 * reports it along with the screen names. Build must run before Execute, since commands reach the
 * objects it made through GameVars and singleton accessors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the example: builds one level and its UI in code, as a scene would hold
/// them (blank objects stand for art and sound), runs the frames and carries out typed commands.
/// </summary>
public class ExampleHost
{
	/// <summary>
	/// Simulated seconds since Build. Run adds one fixed step per frame, so it keeps counting while
	/// Time.timeScale is 0.
	/// </summary>
	public static float time;
	/// <summary>
	/// Build hides these screens after making them, and Status checks them in this order to report
	/// the one showing.
	/// </summary>
	static string[] screens = { "UI_TitleScreen", "UI_Credits", "UI_Purchase_OUYA" };

	public static void Build(string deviceModel)
	{
		// Set first, so device checks such as SKUHelper's read this model for the whole build.
		SystemInfo.deviceModel = deviceModel;
		SceneManager.LoadScene("Level1");
		time = 0;

		// Made first because its Awake calls GameVars.StartLevel, which clears the checkpoint list
		// and star counts; anything that registers later keeps its entry.
		Make("LevelController").AddComponent<LevelControllerScript>();
		GameObject spikesDeath = Prefab("PlayerSlicedObj");
		GameObjDB db = Make("GameObjDB").AddComponent<GameObjDB>();
		// The item's name must match the Spikes box made below, which carries the prefab database
		// marker.
		db.items.Add(new GameObjDBItem { name = "Spikes", playerDeathPrefab = spikesDeath });
		AudioHolderScript audioHolder = Make("AudioHolder").AddComponent<AudioHolderScript>();
		audioHolder.gameObject.AddComponent<AudioSource>();
		// Order matters: index 11 is sfx_rocket_start, which the rocket checkpoint below takes as
		// its start sound.
		audioHolder.audioClips = new[] { "sfx_trampoline", "sfx_enter_water", "sfx_rock_smash", "sfx_death_drowning",
			"sfx_death_sliced", "sfx_dead_1", "sfx_dead_2", "sfx_dead_3", "sfx_dead_4", "sfx_dead_5", "sfx_dead_6",
			"sfx_rocket_start", "music_level1" }.Select(n => new AudioClip(n)).ToList();
		Make("GameController").AddComponent<GameControllerScript>().masterAudioMixer = new AudioMixer { name = "Master" };
		Make("GameCamera");
		Make("Analytics").AddComponent<UnityAnalyticsIntegration>();
		Make("EventSystem").AddComponent<EventSystem>();

		GameObject hud = Make("HUD");
		Make("OSDContainer", hud);
		GameObject inWater = Make("InWaterHolder", hud);
		MakeText("InWaterText", inWater, "");
		MakeText("InWaterText2", inWater, "");
		// Children are made before the HUD script because its Awake looks them up by name once.
		// The pause menu and overlay start hidden and are still found, as that lookup includes
		// inactive objects.
		MakeText("PauseMenu", hud, "Paused").gameObject.SetActive(false);
		MakeText("NoLivesLeftOverlay", hud, "No lives left").gameObject.SetActive(false);
		hud.AddComponent<HUDControllerScript>();

		GameObject rocketBroken = Make("rocketBrokenObj", null, 0, 0, -1);
		// ExitPosition is local (0, 0.5, 1) under a parent at z -1, so it sits at world (0, 0.5,
		// 0), where the player starts.
		Make("ExitPosition", rocketBroken, 0, 0.5f, 1);
		Make("Body", rocketBroken);
		Make("Shadow", rocketBroken).AddComponent<Projector>();
		AudioSource engine = Make("EngineSound", rocketBroken).AddComponent<AudioSource>();
		engine.clip = new AudioClip("sfx_rocket_engine");
		engine.loop = true;
		rocketBroken.AddComponent<RocketCheckpointScript>().startSound = audioHolder.audioClips[11];
		// A BaseCheckpointScript adds itself to GameVars when it wakes, so the checkpoint order,
		// which GetNextDebugCheckpoint walks, follows the order of creation here.
		Make("Checkpoint2", null, 4, 0.5f, 0).AddComponent<BaseCheckpointScript>();

		GameObject player = Make("Player", null, 0, 0.5f, 0);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		Make("blobuloid", player);
		Make("mouthHolder", player);
		Make("pupilHolder", Make("eyeHolder", player));
		Make("blink", player);
		Make("Inner", player);
		Make("Shadow", player).AddComponent<Projector>();
		PlayerScript ps = player.AddComponent<PlayerScript>();
		ps.multiplier = 250;
		ps.cameraOffset = new Vector3(0, 3, -5);
		ps.audioNotInWater = new AudioMixerSnapshot { name = "NotInWater" };
		ps.audioInWater = new AudioMixerSnapshot { name = "InWater" };
		ps.waterDeathPrefab = Prefab("playerDrownedObj");

		// The ground's centre at y -0.5 with height 1 puts its top at y 0, half a unit under the
		// player's start at 0.5.
		Box("Ground", "Terrain", 0, -0.5f, 0, new Vector3(60, 1, 60));
		Box("SteepSlope", "Terrain", -10, -0.3f, 10, new Vector3(6, 1, 6)).transform.rotation = Quaternion.Euler(new Vector3(60, 0, 0));
		// Six stars in a row at x -2, z 2 to 7. Each adds to GameVars.totalStars in its Start, so
		// the total reads 6 only after the first frame.
		for (int i = 0; i < 6; i++)
		{
			Make("Star" + i, null, -2, 0.5f, 2 + i).AddComponent<StarScript>();
		}
		// Thresholds 3, 5 and 6: the minimum needed is 3, and the top award takes all six stars.
		Make("Awards").AddComponent<AwardScript>().starAmounts = new[] { 3, 5, 6 };
		// A trigger, so the player passes into the water rather than landing on it.
		Box("Water", "Water", 8, 1, 0, new Vector3(4, 2, 4)).isTrigger = true;
		Box("Spikes", "DeathObj", -6, 0.5f, 0, Vector3.one).gameObject.AddComponent<GameObjPrefabDBScript>();
		Box("Trampoline", "Trampoline", 0, 0.5f, -6, Vector3.one);
		GameObject crate = Box("Crate", "Untagged", 3, 0.5f, 3, Vector3.one).gameObject;
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<ResetRigidBodyOnPlayerDeath>();
		GameObject bucket = Make("Bucket", null, 2, 0.5f, -2);
		bucket.AddComponent<Rigidbody>();
		bucket.AddComponent<Animation>();
		bucket.AddComponent<Collider>();

		Collider switchBox = Box("SwitchBox", "Untagged", 0, 0.5f, 5, Vector3.one);
		switchBox.isTrigger = true;
		switchBox.gameObject.AddComponent<MeshRenderer>();
		GameObject door = Make("Door", null, 0, 0.5f, 6);
		door.AddComponent<SwitchTarget>();
		// The door gets each switch message through its OnSwitchMessage, which counts and logs it.
		switchBox.gameObject.AddComponent<TriggerBoxSwitchScript>().targets.Add(door);

		GameObject exit = Box("RocketExit", "Untagged", 0, 0.5f, 10, new Vector3(2, 1, 2)).gameObject;
		MakeText("TextAmount", exit, "");
		MakeText("ImageTick", exit, "tick");
		MakeText("ImageCross", exit, "cross");
		Make("RocketInfo", exit);
		Make("CameraMarker", exit, 0, 3, -6);
		Make("PlayerMarker", exit, 0, 1, 0);
		RocketExitScript rocketExit = exit.AddComponent<RocketExitScript>();
		rocketExit.cloudsLayerPrefab = Prefab("CloudsLayer");
		rocketExit.starGeneratedPrefab = Prefab("StarGenerated");
		rocketExit.dustGeneratedPrefab = Prefab("DustGenerated");

		GameObject ui = Make("UI");
		GameObject info = Make("LevelCompleteInfo", ui);
		MakeText("TextStarsCount", info, "");
		Make("ImageAward1", info);
		Make("ImageAward2", info);
		Make("ImageAward3", info);
		Make("UI_TitleScreen", ui).AddComponent<UI_Screen_Base>();
		GameObject credits = Make("UI_Credits", ui);
		MakeButton("btn_back", credits, "Back");
		MakeButton("btn_solnovio", credits, "SolnoVio");
		MakeButton("btn_zenrator", credits, "ZenraTor");
		credits.AddComponent<UI_Credits>();
		GameObject purchase = Make("UI_Purchase_OUYA", ui);
		MakeText("Text2", purchase, "Unlock the full game?");
		MakeButton("btn_buy", Make("BuyNowHolder", purchase), "Buy Now");
		MakeText("TextCancel", MakeButton("btn_no", purchase, "").gameObject, "No thanks");
		purchase.AddComponent<UI_Purchase_OUYA>();
		// The screens are hidden only after all are made, because GameObject.Find sees active
		// objects only; each name must still be showing when it is looked up here.
		foreach (string screen in screens)
		{
			GameObject.Find(screen).SetActive(false);
		}
		// Added after the screens exist. Its Awake sets the instance that StartScreen writes to,
		// so no screen shows until a StartScreen call.
		ui.AddComponent<GlobalUIController>();
		MakeText("SKULayer_OUYA", ui, "OUYA layer").gameObject.AddComponent<UI_SKULayer_OUYA>();
		MakeButton("DebugCollectStars", ui, "").gameObject.AddComponent<UI_DebugButton_CollectAllStars>();
		GameObject invulnerable = MakeButton("DebugInvulnerable", ui, "").gameObject;
		MakeText("Tick", invulnerable, "invulnerable");
		invulnerable.AddComponent<UI_DebugButton_Invulnerable>();
		MakeButton("DebugNextCheckpoint", ui, "").gameObject.AddComponent<UI_DebugButton_NextCheckpoint>();
	}

	/// <summary>
	/// With no parent the object stays at the root, and its local position is its world position.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A prefab is kept out of the scene; Instantiate clones it.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject go = Make(name);
		Engine.objects.Remove(go);
		return go;
	}

	static Collider Box(string name, string tag, float x, float y, float z, Vector3 size)
	{
		GameObject go = Make(name, null, x, y, z);
		go.tag = tag;
		Collider col = go.AddComponent<Collider>();
		col.size = size;
		return col;
	}

	static Text MakeText(string name, GameObject parent, string text)
	{
		Text t = Make(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Button MakeButton(string name, GameObject parent, string label)
	{
		GameObject go = Make(name, parent);
		// An empty label adds no Label child; btn_no, for one, gets its text from the TextCancel
		// child its caller makes.
		if (label != "")
		{
			MakeText("Label", go, label);
		}
		return go.AddComponent<Button>();
	}

	public static void Run(float seconds)
	{
		// Runs round(seconds / fixedDeltaTime) frames: with a 0.02 step, 1 second gives 50 frames.
		// For 0.01 the quotient is 0.5, which Math.Round rounds to even, giving 0 frames. Zero or
		// negative input runs nothing.
		for (int i = (int)Math.Round(seconds / Time.fixedDeltaTime); i > 0; i--)
		{
			Engine.Frame();
			time += Time.fixedDeltaTime;
		}
	}

	public static void Execute(string line)
	{
		// Splitting drops empty entries, so extra spaces are harmless. A blank line has no first
		// word and falls to the null case.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words.FirstOrDefault())
		{
			case "hold":
			case "release":
				// Key names parse case-insensitively, so space and Space match; an unknown or
				// missing name makes Enum.Parse throw.
				Input.SetKey(Enum.Parse<KeyCode>(arg, true), words[0] == "hold");
				break;
			case "press":
				// Holds the key for exactly one fixed step, so a WasPressed check sees it go down
				// on that one frame.
				Input.SetKey(Enum.Parse<KeyCode>(arg, true), true);
				Run(Time.fixedDeltaTime);
				Input.SetKey(Enum.Parse<KeyCode>(arg, true), false);
				break;
			case "run":
				// Parsed with the invariant culture, so 0.5 reads the same under any locale.
				Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
				Console.WriteLine(Status());
				break;
			case "click":
				// Find returns only active objects, so a button on a hidden screen is reported as
				// not showing.
				GameObject button = GameObject.Find(arg);
				if (button == null)
				{
					Console.WriteLine("No button " + arg + " is showing");
					break;
				}
				// Invokes the button's listeners directly, without going through event system
				// selection.
				button.GetComponent<Button>().onClick.Invoke();
				break;
			case "screen":
				// With a zero delay the swap happens on GlobalUIController's next Update, so one
				// step is run to show the screen and call its InitScreen.
				GlobalUIController.StartScreen(arg, 0);
				Run(Time.fixedDeltaTime);
				break;
			case "ad":
				// Any word other than init or video, or no word at all, shows a reward ad.
				if (arg == "init")
				{
					AdController.InitOnce();
				}
				else if (arg == "video")
				{
					AdController.ShowIntersitial_Unity();
				}
				else
				{
					AdController.ShowRewardAd_Unity(result => Console.WriteLine("Reward ad result: " + result));
				}
				Console.WriteLine("Ads ready: video " + AdController.IsIntersitialReady_Unity() + ", reward " + AdController.IsRewardAdReady_Unity());
				break;
			case "player":
				// The second and third words become the action and its argument; a missing third
				// word is passed as empty.
				Player(arg, words.Length > 2 ? words[2] : "");
				break;
			case "save":
				SaveData.SaveAll();
				Console.WriteLine("Saved to " + PlayerPrefs.path);
				break;
			case null:
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
	}

	/// <summary>
	/// Does what another object of a level would do to the player.
	/// </summary>
	static void Player(string action, string arg)
	{
		// An unknown action changes nothing, but the closing line still prints the power-up, the
		// carried object and the control state.
		PlayerScript player = GameVars.playerScr;
		switch (action)
		{
			case "powerup":
				// The argument is parsed with the invariant culture, and the callback prints when
				// the power-up ends.
				player.StartPowerup(PlayerScript.PowerupMode.Speed, float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture), () => Console.WriteLine("Power-up ended"));
				break;
			case "carry":
				// Find sees only active objects, so an inactive or missing name passes null.
				Console.WriteLine("Carrying " + arg + ": " + player.AttachCarryObject(GameObject.Find(arg)));
				break;
			case "drop":
				player.UnattachCarryObject();
				break;
			case "grab":
				player.SetControlFromOtherObject();
				break;
			case "letgo":
				player.ReleaseControlFromOtherObject();
				break;
			case "restart":
				player.RestartAtlastCheckpointFromPauseScreen();
				break;
			case "video":
				player.RestartAfterWatchingVideo();
				break;
		}
		Console.WriteLine("Power-up " + player.GetActivePowerup() + ", carrying " + player.GetCarryObject()?.name + ", held by another object " + player.IsUnderControlFromOtherObject());
	}

	/// <summary>
	/// One line: time, player, lives, stars, level state, the screen showing and the texts showing.
	/// </summary>
	public static string Status()
	{
		LevelControllerScript level = LevelControllerScript.Inst();
		// The first listed screen that is still active counts as showing; with none active the
		// field reads -.
		string screen = screens.FirstOrDefault(s => GameObject.Find(s) != null) ?? "-";
		// Only active texts with non-empty content are listed, each as name='text'.
		IEnumerable<string> texts = UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.text != "").Select(t => t.name + "='" + t.text + "'");
		// The invariant culture fixes the decimal point in t, which has two decimals, e.g. t=1.50.
		// The level message is quoted only when it is non-empty.
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "t={0:F2} player={1} state={2} lives={3} stars={4}/{5} level={6}{7} screen={8} texts: {9}",
			time, GameVars.playerGO.transform.position, GameVars.playerScr.state, GameVars.numLivesRemaining, GameVars.numStarsCollected, GameVars.totalStars,
			(BaseGlobalScript.GameState)level.state, level.message == "" ? "" : " \"" + level.message + "\"", screen, string.Join(" ", texts));
	}
}
