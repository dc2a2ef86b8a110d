/// <summary>
/// The states of the level and of the player, shared by the scripts.
/// </summary>
public class BaseGlobalScript
{
	public enum GameState
	{
		InPlay = 0,
		LevelComplete = 1,
		LevelOver = 2,
		YouDied = 3,
	}

	/// <summary>
	/// From 100 the player is dead (the death effect is playing), from 200 fully frozen.
	/// </summary>
	public enum GameStateLevel
	{
		Alive = 0,
		Fall_LevelBeaten = 1,
		DeathObjHit = 100,
		Dead = 200,
	}
}
