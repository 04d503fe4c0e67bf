// Stand-in for the Unity engine: a body of unit mass, with no gravity and no motion of its own.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;

		/// <summary>
		/// The force adds to the velocity; a kinematic body ignores it.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			if (!isKinematic)
				velocity += force;
		}
	}
}
