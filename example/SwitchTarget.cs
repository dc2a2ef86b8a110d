using UnityEngine;

/// <summary>
/// Stands in the example level for what a switch opens: it prints each message it gets.
/// </summary>
public class SwitchTarget : MonoBehaviour
{
	public int messagesReceived;

	void OnSwitchMessage(SwitchMessage message)
	{
		messagesReceived++;
		Debug.Log(name + " got switch message " + message.message);
	}
}
