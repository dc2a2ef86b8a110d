/*
 * Screen for buying the full game through the OUYA SDK: InitScreen registers this object as the
 * purchase listener, the buy button requests the product, and the SDK's success or failure
 * callback rewrites the screen text. Success also sets GameVars.OUYA_Unlocked, while a cancel
 * leaves everything unchanged.
 */
using UnityEngine;

public class UI_Purchase_OUYA : UI_Screen_Base, OuyaSDK.IRequestPurchaseListener {
	public UI_Purchase_OUYA () {
	}


	public override void InitScreen () {
		ResetPosition ();
		SetControllerInitialSelection ();
		OuyaSDK.registerRequestPurchaseListener (this);
		// Buy Now
		AddButtonGOChild (this.gameObject, "btn_buy", YesPressed);
		// No thanks
		AddButtonGOChild (this.gameObject, "btn_no", NoPressed);
	}

	private void Successful () {
		GetChildGO (this.gameObject, "BuyNowHolder").SetActive (false);
		SetChildText (this.gameObject, "Text2", "Thanks for buying the full game");
		SetChildText (this.gameObject, "TextCancel", "Return To Game");
		// With BuyNowHolder hidden, the selection moves to btn_no, which still leads to the title
		// screen through NoPressed.
		SetControllerSelection (GetChildGO (this.gameObject, "btn_no"));
	}
	private void Failure () {
		SetChildText (this.gameObject, "Text2", "An error occurred. Please try again or contact OUYA support.");
	}
	
	/// Events:
	// OnSuccess:
	public void RequestPurchaseOnSuccess(OuyaSDK.Product product) {
		Successful ();
		GameVars.OUYA_Unlocked = true;
	}
	// OnFailure:
	public void RequestPurchaseOnFailure(int errorCode, string errorMessage) {
		// errorCode and errorMessage are ignored, so the player sees one fixed message whatever
		// the cause.
		Failure ();
	}	
	// OnCancel:
	public void RequestPurchaseOnCancel() {

	}

	public void YesPressed (GameObject go) {
		RequestPurchase ();
	}
	public void NoPressed (GameObject go) {
		GlobalUIController.StartScreen ("UI_TitleScreen", 0.3f);
	}


	private void RequestPurchase () {
		OuyaSDK.requestPurchase(new OuyaSDK.Purchasable() { productId = "blobsadventure_full" });
	}
}
