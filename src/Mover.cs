using UnityEngine;

/// <summary>
/// Moves the object each frame along direction at speed units per second.
/// </summary>
public class Mover : MonoBehaviour 
{
	public float speed;
	public Vector3 direction;
	
	private void Update () 
	{
		// Direction is not normalised, so its length scales the speed: (-2,0,0) at speed 3 moves 6
		// units per second.
		Vector3 movement = direction * speed * Time.deltaTime;
		gameObject.transform.position += movement;
	}
}
