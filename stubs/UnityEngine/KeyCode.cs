// Stand-in for Unity's UnityEngine.KeyCode (the engine can't be had here): the keys used here.
namespace UnityEngine
{
	public enum KeyCode
	{
		C,
		Escape,
		Alpha1,
		Alpha2,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow,
	}
}
