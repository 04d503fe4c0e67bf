using UnityEngine;

/// <summary>
/// Spins its object about z at speed degrees per second.
/// </summary>
public class Rotor : MonoBehaviour
{
	public float speed;

	void Update()
	{
		transform.Rotate(0, 0, speed * Time.deltaTime);
	}
}
