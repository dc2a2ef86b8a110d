using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_Screen_Base : MonoBehaviour
{
	public delegate void ButtonPressed(GameObject go);

	/// <summary>
	/// Runs each time the screen is started.
	/// </summary>
	public virtual void InitScreen()
	{
	}

	public void ResetPosition()
	{
		transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Selects the screen's first button for the controller.
	/// </summary>
	public void SetControllerInitialSelection()
	{
		SetControllerSelection(GetComponentInChildren<Button>().gameObject);
	}

	public void SetControllerSelection(GameObject go)
	{
		EventSystem.current.SetSelectedGameObject(go);
	}

	public void AddButton(string name, ButtonPressed handler)
	{
		AddButtonGOChild(gameObject, name, handler);
	}

	public void AddButtonGOChild(GameObject parent, string name, ButtonPressed handler)
	{
		AddButtonGO(GetChildGO(parent, name), handler);
	}

	/// <summary>
	/// Replaces the button's listeners, so a click calls the handler once however often the screen
	/// starts.
	/// </summary>
	public void AddButtonGO(GameObject go, ButtonPressed handler)
	{
		Button button = go.GetComponent<Button>();
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(() => handler(go));
	}

	public GameObject GetChildGO(GameObject go, string name)
	{
		return TNUtils.GetChildGO(go, name);
	}

	public void SetChildText(GameObject go, string name, string text)
	{
		GetChildGO(go, name).GetComponent<Text>().text = text;
	}
}
