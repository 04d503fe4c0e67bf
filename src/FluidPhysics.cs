using UnityEngine;

/// <summary>
/// Water trigger that pushes up overlapping bodies with a buoyant force and reports when colliders
/// enter or leave it.
/// </summary>
public class FluidPhysics : MonoBehaviour
{
	public delegate void GOAction(GameObject go);

	public float density;
	public float gravity;
	public event GOAction OnFluidHit, OnFluidExit;
	
	void OnTriggerStay2D(Collider2D other)
	{
		float gameObjectHalfHeight = other.bounds.extents.y;
		float waterHalfHeight = collider2D.bounds.extents.y;
		float gameObjectCenter = other.bounds.center.y;
		float waterCenter = collider2D.bounds.center.y;
		// Equals this trigger's top minus the other collider's bottom, i.e. how deep the other
		// object sits. For example, water centred at -2 with half-height 2 has its top at 0, and a
		// body centred at -0.5 with half-height 0.5 has its bottom at -1, so the depth is 1.
		float gameObjectDepth = gameObjectHalfHeight + waterHalfHeight - gameObjectCenter + waterCenter;
		// Capped at the body's full height, so a fully submerged body gets no more lift.
		float gameObjectDisplacedDepth = Mathf.Min(gameObjectDepth, gameObjectHalfHeight * 2);
		float gameObjectWidth = other.bounds.extents.x * 2;
		float displacedVolume = gameObjectDisplacedDepth * gameObjectWidth;
		float force = density * displacedVolume * gravity;
		// With density 1, the depth 1 above, width 1 and gravity 10, the force is 10, scaled by
		// the frame time.
		Vector2 appliedForce = Vector2.up * force * Time.deltaTime;
		other.rigidbody2D.AddForce(appliedForce);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (OnFluidHit != null)
			OnFluidHit(other.gameObject);
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		if (OnFluidExit != null)
			OnFluidExit(other.gameObject);
	}
}
