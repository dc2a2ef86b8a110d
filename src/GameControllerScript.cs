/*
 * Keeps the most recently woken controller so other scripts can reach its master audio mixer.
 */
using UnityEngine;
using UnityEngine.Audio;

public class GameControllerScript : MonoBehaviour
{
	static GameControllerScript script;

	public AudioMixer masterAudioMixer;

	void Awake()
	{
		script = this;
	}

	/// <summary>
	/// Returns null until some GameControllerScript has woken.
	/// </summary>
	public static GameControllerScript Script()
	{
		return script;
	}
}
