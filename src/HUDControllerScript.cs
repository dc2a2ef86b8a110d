/*
 * Looks up the HUD's parts by name among its children, inactive ones included, once in Awake. It
 * publishes the in-water parts as statics and keeps the pause menu and no-lives overlay for
 * itself. Children must exist before the component is added. Pausing can be blocked through
 * SetPauseAvailable.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's HUD. Its parts are found among its children when it wakes.
/// </summary>
public class HUDControllerScript : MonoBehaviour
{
	public static HUDControllerScript script;
	public static GameObject OSDContainer;
	public static GameObject inWaterHolder;
	public static Text inWaterText;
	public static Text inWaterText2;

	GameObject pauseMenu;
	GameObject noLivesLeftOverlay;
	bool pauseAvailable = true;
	bool paused;

	void Awake()
	{
		script = this;
		OSDContainer = TNUtils.GetChildGO(gameObject, "OSDContainer");
		inWaterHolder = TNUtils.GetChildGO(gameObject, "InWaterHolder");
		inWaterText = TNUtils.GetChildGO(gameObject, "InWaterText").GetComponent<Text>();
		inWaterText2 = TNUtils.GetChildGO(gameObject, "InWaterText2").GetComponent<Text>();
		pauseMenu = TNUtils.GetChildGO(gameObject, "PauseMenu");
		noLivesLeftOverlay = TNUtils.GetChildGO(gameObject, "NoLivesLeftOverlay");
	}

	public void SetVisible(bool visible)
	{
		gameObject.SetActive(visible);
	}

	public void SetPauseAvailable(bool available)
	{
		pauseAvailable = available;
	}

	public void StartNoLivesLeftOverlay()
	{
		noLivesLeftOverlay.SetActive(true);
	}

	/// <summary>
	/// Toggles the pause menu, stopping time while it shows.
	/// </summary>
	public void PausePressed()
	{
		// While pause is unavailable a press changes nothing, even if the menu is already showing.
		if (!pauseAvailable)
		{
			return;
		}
		paused = !paused;
		pauseMenu.SetActive(paused);
		// A time scale of 0 stops scaled time while paused, and 1 restores it.
		Time.timeScale = paused ? 0 : 1;
	}
}
