using UnityEngine;

/// <summary>
/// Opens the gap between a pipe pair once its size is known.
/// </summary>
public class Tubes : MonoBehaviour
{
	public float holeSize;
	public GameObject topTube, bottomTube, hole;
	
	// Use this for initialization
	void Start()
	{
		// Each pipe moves half the gap away from where it was placed, e.g. holeSize 4 moves the
		// top pipe up 2 and the bottom pipe down 2, and the hole is stretched to height 4.
		topTube.transform.position += Vector3.up * holeSize / 2;
		bottomTube.transform.position += Vector3.down * holeSize / 2;
		hole.transform.localScale = new Vector3(hole.transform.localScale.x, holeSize, hole.transform.localScale.z);
	}
}
