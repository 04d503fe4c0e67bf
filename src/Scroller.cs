using UnityEngine;

/// <summary>
/// Scrolls its renderer's texture sideways at speed, keeping the offset in [0, 1).
/// </summary>
public class Scroller : MonoBehaviour
{
	public float speed;
	public float currentExtent;

	void Update()
	{
		currentExtent = Mathf.Repeat(currentExtent + speed * Time.deltaTime, 1);
		renderer.material.mainTextureOffset = new Vector2(currentExtent, 0);
	}
}
