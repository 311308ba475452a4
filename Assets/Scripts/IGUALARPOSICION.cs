/*
 * Copies the player's local scale onto this object every frame, so its facing matches the
 * player's, and also exposes that scale in a static field.
 */
using UnityEngine;

public class IGUALARPOSICION : MonoBehaviour {

	public GameObject player;
	public static Vector3 posicion;

	void Start () {
	
		posicion = player.transform.localScale;
	}
	

	void Update () {
		posicion = player.transform.localScale;
		transform.localScale =posicion;

	}


}
