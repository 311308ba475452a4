/*
 * Fires a projectile when Fire1 is pressed. It plays the attached AudioSource, clones rocket[0] at
 * the gun's position with no rotation, and sends it horizontally at speed toward the side the
 * player faces, which is read from the sign of the player's x scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gun : MonoBehaviour {
	public static bool con=false;
	public Rigidbody2D[] rocket;
	public float speed = 20f;
	private Animator anim;
	public GameObject player;
	public AudioClip disparar;

	void Awake () {
		
	}

	void Update () {
		Vector3 posicion = player.transform.localScale;

		// Bullets and launching
		if (Input.GetButtonDown ("uno")) {
		}
		if (Input.GetButtonDown ("dos")) {
		}
		if (Input.GetButtonDown ("Fire1")) {
			GetComponent<AudioSource> ().Play ();
			// A player x scale of exactly zero matches neither branch, so the shot sound plays but
			// no bullet is spawned.
			if (posicion.x > 0) {
				Rigidbody2D bullet;
				bullet = Instantiate (rocket [0], transform.position, Quaternion.Euler (new Vector3 (0, 0, 0))) as Rigidbody2D;
				bullet.velocity = new Vector2 (speed, 0);
			} else if (posicion.x < 0) {
				Rigidbody2D bullet2;
				bullet2 = Instantiate (rocket [0], transform.position, Quaternion.Euler (new Vector3 (0, 0, 0))) as Rigidbody2D;
				bullet2.velocity = new Vector2 (-speed, 0);
			}
		}	
	}
}
