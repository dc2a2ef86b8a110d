/*
 * Lets a UI layer remove its own GameObject, which Unity destroys at the end of the frame.
 */
using UnityEngine;

public class UI_SKULayerBase : MonoBehaviour
{
	public void RemoveThis()
	{
		Destroy(gameObject);
	}
}
