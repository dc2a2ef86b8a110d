// Stand-in for Unity's UnityEngine.AudioClip (the engine can't be had here): a name, no sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}
}
