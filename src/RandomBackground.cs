/*
 * Puts a random texture from textures on the material at start and on each call.
 */
using UnityEngine;

public class RandomBackground : MonoBehaviour {
	public Texture[] textures;
	public Material material;

	void Start () {
		SwitchBackground();
	}
	
	public void SwitchBackground() {
		// The int overload of Range excludes its maximum.
		material.mainTexture = textures[ UnityEngine.Random.Range( 0, textures.Length ) ];
	}
}
