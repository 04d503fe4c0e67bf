// Stand-in for the Unity engine: a box collider; the host hands over its trigger contacts.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		/// <summary>
		/// Centred on the transform and scaled by its localScale.
		/// </summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y)); }
		}
	}
}
