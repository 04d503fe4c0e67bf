// Stand-in for the Unity engine: an orthographic camera that looks along z.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize;

		/// <summary>
		/// The first camera in play.
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.scene.Find(o => o.inPlay && o.GetComponent<Camera>() != null);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 centre = transform.position;
			return new Ray(new Vector3(centre.x + (position.x - Screen.width / 2f) * unit,
				centre.y + (position.y - Screen.height / 2f) * unit, centre.z), new Vector3(0, 0, 1));
		}
	}
}
