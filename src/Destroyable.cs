using System;
using UnityEngine;

/// <summary>
/// Destroys its object when a collider with a listed tag touches it, either on entering or on
/// leaving, and tells listeners who did it.
/// </summary>
public class Destroyable : MonoBehaviour
{	
	public string[] destroyerTags;
	public bool destroyOnTouch;
	
	public event Action<GameObject> OnDestroy;

	/// <summary>
	/// Listeners are told first, while the object still exists. Unity removes the object later in
	/// the frame.
	/// </summary>
	public void destroy(GameObject killer)
	{
		if (OnDestroy != null)
			OnDestroy(killer);
		Destroy(gameObject);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// With destroyOnTouch set, destruction happens as soon as a tagged collider enters.
		if (destroyOnTouch && Array.Exists(destroyerTags, (t) => t == other.tag))
			destroy(other.gameObject);
	}

	void OnTriggerExit2D(Collider2D other)
	{
		// Without it, destruction waits until the tagged collider has passed fully through and
		// left.
		if (!destroyOnTouch && Array.Exists(destroyerTags, (t) => t == other.tag))
			destroy(other.gameObject);
	}
}
