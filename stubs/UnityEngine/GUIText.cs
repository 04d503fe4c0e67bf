// Stand-in for the Unity engine: a text label on the screen.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text;
	}
}
