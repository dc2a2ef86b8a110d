using UnityEngine;

public class TriggerBoxSwitchScript : SwitchBaseScript
{
	private SwitchState switchState;
	
	// Use this for initialization
	void Start()
	{
		switchState = SwitchState.Off;

		// remove the mesh renderer
		MeshRenderer mr = GetComponentInChildren<MeshRenderer>();
		if (mr != null)
			Destroy(mr);
	}
	
	void OnTriggerEnter( Collider other)
	{
		// The state is never set back to Off, so the switch fires only on the first entry.
		if ( switchState == SwitchState.Off)
		{
			// set me off, then turn "me on"
			switchState = SwitchState.On;		//initially got rid of this, so player set off switch over and over while still on my mesh
			SendSwitchMessage ( SwitchMessage.Message.Clicked, string.Empty);
		}
	}
}
