// Stand-in for Unity's UnityEngine.UI.Text (the engine can't be had here): the text, not drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
