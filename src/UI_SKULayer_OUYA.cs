/*
 * Removes this layer in Awake unless the SKU is OUYA.
 */
using UnityEngine;

public class UI_SKULayer_OUYA : UI_SKULayerBase {
	public UI_SKULayer_OUYA () {
	}

	void Awake () {
		if (!SKUHelper.IsOUYA ()) {
			RemoveThis ();
		}
	}
}
