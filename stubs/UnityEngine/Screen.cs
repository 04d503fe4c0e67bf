// Stand-in for the Unity engine: the screen's size in pixels, which the host sets.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width, height;
	}
}
