// Stand-in for Unity's UnityEngine.HideInInspector (the engine can't be had here): no editor here.
namespace UnityEngine
{
	public class HideInInspectorAttribute : System.Attribute
	{
	}
}
