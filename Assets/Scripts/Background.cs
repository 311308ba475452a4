using UnityEngine;

/// <summary>
/// Scrolling background: moves the material's texture along x by speed every second. speed 0
/// stops it.
/// </summary>
public class Background : MonoBehaviour {
	public float speed;

	void Update () {
		Material material = GetComponent<Renderer>().material;
		Vector2 offset = material.mainTextureOffset;
		offset.x += speed * Time.deltaTime;
		material.mainTextureOffset = offset;
	}
}
