/*
 * Credits screen whose three buttons either return to the title screen with a 0.3 argument or open
 * one of two external web pages.
 */
using UnityEngine;

public class UI_Credits : UI_Screen_Base {
	public UI_Credits () {
	}


	public override void InitScreen () {
		ResetPosition ();
		SetControllerInitialSelection ();
		// Back Button
		this.AddButton ("btn_back", BackPressed);
		// SolnoVio
		this.AddButton ("btn_solnovio", SolnoVioPressed);
		// ZenraTor
		this.AddButton ("btn_zenrator", ZenraTorPressed);
		
	}
	
	public void BackPressed (GameObject go) {
		// This is the same title-screen transition that the purchase screen's NoPressed uses.
		GlobalUIController.StartScreen ("UI_TitleScreen",0.3f);
	}
	public void SolnoVioPressed (GameObject go) {
		Application.OpenURL ("http://www.studio-one.example");
	}
	public void ZenraTorPressed (GameObject go) {
		Application.OpenURL ("http://www.studio-two.example");
	}
}
