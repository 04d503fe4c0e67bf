// Stand-in for the Unity engine: holds the material of an object; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material;
	}
}
