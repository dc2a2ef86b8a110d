using UnityEngine;

/// <summary>
/// Switches between the screens under the UI root.
/// </summary>
public class GlobalUIController : MonoBehaviour
{
	static GlobalUIController inst;

	GameObject currentScreen;
	string nextScreenName;
	float timer;

	void Awake()
	{
		inst = this;
	}

	/// <summary>
	/// After that time the current screen hides, the named one shows and its InitScreen runs.
	/// </summary>
	public static void StartScreen(string name, float time)
	{
		inst.nextScreenName = name;
		inst.timer = time;
	}

	void Update()
	{
		if (nextScreenName == null)
		{
			return;
		}
		timer -= Time.deltaTime;
		if (timer > 0)
		{
			return;
		}
		if (currentScreen != null)
		{
			currentScreen.SetActive(false);
		}
		currentScreen = TNUtils.GetChildGO(gameObject, nextScreenName);
		nextScreenName = null;
		currentScreen.SetActive(true);
		currentScreen.GetComponent<UI_Screen_Base>().InitScreen();
	}
}
