// Stand-in for the Unity engine: one collider that a ray meets.
namespace UnityEngine
{
	public struct RaycastHit2D
	{
		public Collider2D collider;
	}
}
