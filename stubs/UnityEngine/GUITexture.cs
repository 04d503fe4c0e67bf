// Stand-in for the Unity engine: an image on the screen, held as its rectangle in pixels.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}
}
