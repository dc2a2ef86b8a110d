using UnityEngine;

/// <summary>
/// Marks the root of an object that the prefab database knows by name.
/// </summary>
public class GameObjPrefabDBScript : MonoBehaviour
{
}
