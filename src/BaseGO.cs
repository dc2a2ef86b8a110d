using UnityEngine;

/// <summary>
/// Base of the level's scripted objects; each keeps its own state number.
/// </summary>
public class BaseGO : MonoBehaviour
{
	public int state;
}
