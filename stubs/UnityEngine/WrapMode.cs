// Stand-in for Unity's UnityEngine.WrapMode (the engine can't be had here).
namespace UnityEngine
{
	public enum WrapMode
	{
		Default,
		Once,
	}
}
