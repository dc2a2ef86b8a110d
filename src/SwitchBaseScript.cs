using UnityEngine;
using System.Collections.Generic;

public class SwitchBaseScript : MonoBehaviour
{
	public List<GameObject> targets = new List<GameObject>();

	/// <summary>
	/// Each target gets the message through its OnSwitchMessage.
	/// </summary>
	protected void SendSwitchMessage(SwitchMessage.Message message, string param)
	{
		foreach (GameObject target in targets)
		{
			target.SendMessage("OnSwitchMessage", new SwitchMessage(message, param));
		}
	}
}
