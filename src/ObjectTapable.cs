using UnityEngine;

/// <summary>
/// Counts a touch as a hit when the 2D ray from the main camera through the touch point meets this
/// object.
/// </summary>
public class ObjectTapable : Tapable
{
	protected override bool IsHit (Touch touch)
	{
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y));
		RaycastHit2D[] hits = Physics2D.GetRayIntersectionAll(ray);
		// Only the first entry in the results counts, so another collider listed before this
		// object blocks the tap.
		return hits.Length > 0 && hits[0].collider.gameObject == gameObject;
	}
}
