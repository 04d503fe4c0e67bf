using UnityEngine;

/// <summary>
/// Checks only the first touch, once per frame, and raises OnTouch when a subclass's IsHit says it
/// landed on this object.
/// </summary>
public abstract class Tapable : MonoBehaviour
{
	public delegate void TouchAction(Touch t);
	public event TouchAction OnTouch;

	void Update()
	{
		// Skips the hit test when nobody is subscribed.
		if (Input.touchCount > 0 && OnTouch != null)
		{
			Touch touch = Input.touches[0];
			// Fires on every frame the touch stays on target, not only when it begins.
			if (IsHit(touch))
				OnTouch(touch);
		}
	}
	
	protected abstract bool IsHit(Touch t);
}
