/*
 * Builds by cloning the prototype's GameObject and returning the clone's Destroyable component.
 */
using UnityEngine;

public class SimpleBuilder : ObjectBuilder {
	public Destroyable prototype;

	public override Destroyable Build (Vector3 position, Quaternion rotation) {
		return (Instantiate( prototype.gameObject, position, rotation ) as GameObject).GetComponent<Destroyable>();
	}
}
