using UnityEngine;

/// <summary>
/// What the prefab database holds for the objects of one name.
/// </summary>
[System.Serializable]
public class GameObjDBItem
{
	public string name;
	public GameObject playerDeathPrefab;
}
