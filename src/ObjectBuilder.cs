/*
 * An abstract Unity component that produces a Destroyable at a given position and rotation.
 */
using UnityEngine;

public abstract class ObjectBuilder : MonoBehaviour{
	public abstract Destroyable Build (Vector3 position, Quaternion rotation);
}
