using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The prefab database, reached through GameVars.gameObjDB.
/// </summary>
public class GameObjDB : MonoBehaviour
{
	public List<GameObjDBItem> items = new List<GameObjDBItem>();

	void Awake()
	{
		GameVars.gameObjDB = this;
	}

	/// <summary>
	/// Null when no item has that name.
	/// </summary>
	public GameObjDBItem GetByName(string name)
	{
		return items.Find(item => item.name == name);
	}
}
