/*
 * Routes static sound calls to a single scene instance, which Awake sets and keeps across scene
 * loads. That instance searches its audioClips list by clip name. Each static entry point checks
 * mute, the clip and the distance to the player as needed, then hands the name to an instance
 * method. The instance plays it through PlayClipAtPoint or through the object's own looping
 * AudioSource. Muting sets a mixer parameter, so it also silences music, which skips the mute
 * check.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioHolderScript : MonoBehaviour
{
	public List<AudioClip> audioClips;
	
	
	static AudioHolderScript script;
	static bool isMuted;


	static string currentMusicPlayingName="";

	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		script = this;
	}
	
	
	public static void SetMuteState(bool _isMuted)
	{
		isMuted = _isMuted;
		
		if (isMuted)
		{
			// Setting -80 on the mixer's Volume parameter silences all output, and ClearFloat
			// returns it to the mixer's own value.
			GameControllerScript.Script().masterAudioMixer.SetFloat("Volume", -80);
		}
		else
		{
			GameControllerScript.Script().masterAudioMixer.ClearFloat("Volume");
		}
	}
	
	public static void Music(string name)
	{
		// Asking for the track already playing returns early, so the music is not restarted from
		// its beginning.
		if (currentMusicPlayingName == name)
		{
			return;
		}
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		currentMusicPlayingName = name;
		soundscript._Music(name);
	}
	
	
	public static void OneShot(string name)
	{
		if (isMuted)
		{
			return;
		}		
		
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		soundscript._OneShot(name, 1);
	}
	
	public static void OneShot(AudioClip clip, float volume = 1)
	{
		if (isMuted)
		{
			return;
		}
		
		if (clip == null)
		{
			return;
		}
		
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		soundscript._OneShot(clip.name, volume);
	}

	
	public static void OneShotAt(string name, Vector3 pos, float volume = 1)
	{
		if (isMuted)
		{
			return;
		}
		
		if (!IsInDistance(pos))
		{
			return;
		}

		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		soundscript._OneShotAt(name, pos, volume);
	}
	
	public static void OneShotAt(AudioClip clip, Vector3 pos, float volume = 1)
	{
		if (isMuted)
		{
			return;
		}
		
		if (clip == null)
		{
			return;
		}
		
		if (!IsInDistance(pos))
		{
			return;
		}
		
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		soundscript._OneShotAt(clip.name, pos, volume);
	}

	public static void OneShotAt(AudioClip clip, GameObject go, float volume = 1)
	{
		if (isMuted)
		{
			return;
		}
		
		if (clip == null)
		{
			return;
		}
		
		if (!IsInDistance(go.transform.position))
		{
			return;
		}
		
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		soundscript._OneShotAt(clip.name, go.transform.position, volume);
	}
	
	static bool IsInDistance(Vector3 pos)
	{
		if (GameVars.playerGO == null)
		{
			return true;
		}
		float dist = Vector3.Distance(pos, GameVars.playerGO.transform.position);
		// Sounds play only within 5 units of the player: 4.9 plays and 5 does not. With no player
		// set, every position counts as near.
		return (dist < 5);
	}

	public static void OneShotAtRandom(string[] names, Vector3 pos)
	{
		if (isMuted)
		{
			return;
		}
		
		if (!IsInDistance(pos))
		{
			return;
		}
				
		AudioHolderScript soundscript = GetScript();
		if (soundscript == null)
		{
			return;
		}
		// Random.Range with int bounds excludes the max, so the index runs from 0 to Length - 1.
		string name = names[Random.Range(0, names.Length)];
		soundscript._OneShotAt(name, pos, 1);
	}
	
	public static AudioClip GetClipByName(string name)
	{
		return GetScript()._GetClip(name);
	}
	
	static AudioHolderScript GetScript()
	{
		return script;
	}
	
	
	
	
	
	public void _Music(string name)
	{
		AudioClip clip = _GetClip(name);
		AudioSource source = gameObject.GetComponent<AudioSource>();
		
		source.clip = clip;
		source.loop = true;
		source.Play();
	}

	public void _OneShot(string name, float volume = 1)
	{
		AudioClip clip = _GetClip(name);
		if (clip == null)
		{
			return;
		}
		// Plays at the world origin rather than a given position, through a temporary source.
		AudioSource.PlayClipAtPoint(clip, new Vector3(0,0,0), volume);
	}
	
	public void _OneShotAt(string name, Vector3 pos, float volume = 1)
	{
		AudioClip clip = _GetClip(name);
		if (clip == null)
		{
			return;
		}
		AudioSource.PlayClipAtPoint(clip, pos, volume);
	}
	
	AudioClip _GetClip(string name)
	{
		// Linear search that returns the first clip with a matching name, or null when none
		// matches.
		foreach (AudioClip ac in audioClips)
		{
			if (ac.name == name)
			{
				return ac;
			}
		}
		
		return null;
	}
}
