using UnityEngine;

/// <summary>
/// Builds pipe pairs at a random height, sets their gap size and puts them on this builder's layer.
/// </summary>
public class TubeBuilder : SimpleBuilder
{
	public float verticalDeviation;
	public float holeSize;
	
	public override Destroyable Build(Vector3 position, Quaternion rotation)
	{
		// The offset is drawn from [-verticalDeviation, verticalDeviation], so each gap's height
		// varies around the spawn point.
		GameObject tube =  base.Build(position + Vector3.up
			* Random.Range(-verticalDeviation, verticalDeviation), rotation).gameObject;
		// Set right after creation, before the Tubes component's Start runs and opens the gap with
		// this value.
		tube.GetComponent<Tubes>().holeSize = holeSize;
		SetLayer(tube, gameObject.layer);
		return tube.GetComponent<Destroyable>();
	}
	
	/// <summary>
	/// Applies the layer to the object and to every child at every depth.
	/// </summary>
	private void SetLayer(GameObject g, int layer)
	{
		g.layer = layer;
		foreach (Transform child in g.transform)
		{
			child.gameObject.layer = layer;
			SetLayer(child.gameObject, layer);
		}
	}
}
