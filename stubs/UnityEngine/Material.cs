// Stand-in for the Unity engine: what a renderer draws with; nothing is drawn.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}
}
