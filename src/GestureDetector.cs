using UnityEngine;

/// <summary>
/// Turns the touches that its Tapable reports on this object into separate events, one per touch
/// phase.
/// </summary>
public class GestureDetector : MonoBehaviour
{
	public delegate void TouchAction(Touch t);
	public event TouchAction OnBegan, OnCancelled, OnEnded, OnMoved, OnStationary;

	Tapable tapable;
	
	void Start()
	{
		// Needs a Tapable on the same object. If there is none, Start throws and no events are
		// ever raised.
		tapable = gameObject.GetComponent<Tapable>();
		tapable.OnTouch += Processor;
	}
	
	private void Processor(Touch t)
	{
		switch (t.phase)
		{
		case TouchPhase.Began:
			// Running listens to Began, Stationary and Cancelled, so a touch held down keeps
			// pushing the player.
			callSafe(OnBegan, t);
			break;
		case TouchPhase.Canceled:
			callSafe(OnCancelled, t);
			break;
		case TouchPhase.Ended:
			callSafe(OnEnded, t);
			break;
		case TouchPhase.Moved:
			callSafe(OnMoved, t);
			break;
		case TouchPhase.Stationary:
			callSafe(OnStationary, t);
			break;
		}
	}

	/// <summary>
	/// Skips events that have no subscribers.
	/// </summary>
	void callSafe(TouchAction action, Touch t)
	{
		if (action != null)
			action(t);
	}
}
