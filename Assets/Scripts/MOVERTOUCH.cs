/*
 * Moves this object each frame from the cross-platform Horizontal and Vertical axes. It turns it
 * left or right by flipping the sign of its x scale, and flips disparador and Girarmisil to match.
 * Each axis step is half the axis value times velocidad times deltaTime. Moving right also plays
 * the bird clip through the attached AudioSource.
 */
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;

public class MOVERTOUCH : MonoBehaviour {

	public float h;
	public float v;
	public float velocidad = 0.00000000000000001f;
	public float	fuerza=500;
	public GameObject pajaro;
	public AudioClip sonidopagaro;
	public 	GameObject disparador;
	public GameObject Girarmisil;

	void Start () {
		
	}

	void Update () {
		
		Vector2 input = new Vector2 (CrossPlatformInputManager.GetAxis ("Horizontal"), CrossPlatformInputManager.GetAxis ("Vertical"));
		h = input.x;
		v = input.y;
		// The clip is reassigned every frame; Play below starts it only when it is not already
		// playing, so it plays through while h stays positive.
		GetComponent<AudioSource> ().clip = sonidopagaro;

		if (h > 0) {
			if (!GetComponent<AudioSource> ().isPlaying) GetComponent<AudioSource> ().Play ();
			// For example, with h = 1, velocidad = 10 and a deltaTime of 0.02, the object moves
			// 0.1 units to the right in that frame.
			transform.Translate (h / 2 * velocidad * Time.deltaTime, 0f, 0f);
			transform.localScale =new Vector3 (1.455918f, 1.455918f, 1.455918f);
			disparador.transform.localScale = new Vector3(1f , 1f , 1f);
			Girarmisil.transform.localScale= new Vector3( 1f , 1f , 1f);
		} else {
			transform.Translate (h / 2 * velocidad * Time.deltaTime, 0f, 0f);
		}
		if (v > 0) {
			transform.Translate (0, v / 2 * velocidad * Time.deltaTime, 0f);
		} else {
			transform.Translate (0, v / 2 * velocidad * Time.deltaTime, 0f);
		}

		// The left facing is set only when the object currently faces right and h is negative. An
		// h of exactly zero leaves the last facing in place.
		if (transform.localScale.x > 0 && h < 0) {
			transform.localScale =new Vector3 (-1.455918f, 1.455918f, 1.455918f);
			disparador.transform.localScale = new Vector3(-1f , 1f , 1f);
			Girarmisil.transform.localScale= new Vector3(-1f , 1f , 1f);
		}	
	}
}
