// Stand-in for the Unity engine: the touches of this frame, which the host sets.
namespace UnityEngine
{
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
	}
}
