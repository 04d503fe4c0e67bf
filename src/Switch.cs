/*
 * Flips between two images each time a touch begins, and keeps the new state only when the
 * subclass's On or Off returns true.
 */
using UnityEngine;
public class Switch : MonoBehaviour {

	public GameObject textureOn;
	public GameObject textureOff;
	private GestureDetector gestureDetector;
	/// <summary>
	/// Starts true, so the first touch calls Off.
	/// </summary>
	private bool on = true;

	protected virtual void Awake () {
		gestureDetector = GetComponent<GestureDetector>();
		gestureDetector.OnBegan += (t) => {
			if (on ? Off() : On()) {
				on = !on;
			}
		};
	}

	protected virtual bool On () {
		textureOff.SetActive(false);
		textureOn.SetActive(true);
		return true;
	}

	protected virtual bool Off () {
		textureOn.SetActive(false);
		textureOff.SetActive(true);
		return true;
	}
}
