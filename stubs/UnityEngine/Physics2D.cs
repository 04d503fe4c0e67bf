// Stand-in for the Unity engine: ray tests against the colliders in play. No motion, no contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics2D
	{
		/// <summary>
		/// The colliders in play whose bounds hold the ray's point, nearest the camera first.
		/// </summary>
		public static RaycastHit2D[] GetRayIntersectionAll(Ray ray)
		{
			var hits = new List<RaycastHit2D>();
			foreach (GameObject g in GameObject.scene)
			{
				Collider2D c = g.GetComponent<Collider2D>();
				if (g.inPlay && c != null && Math.Abs(ray.origin.x - c.bounds.center.x) <= c.bounds.extents.x
					&& Math.Abs(ray.origin.y - c.bounds.center.y) <= c.bounds.extents.y)
					hits.Add(new RaycastHit2D { collider = c });
			}
			hits.Sort((a, b) => a.collider.transform.position.z.CompareTo(b.collider.transform.position.z));
			return hits.ToArray();
		}
	}
}
