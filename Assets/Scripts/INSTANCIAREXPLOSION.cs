/*
 * When a collider named "misil(Clone)" enters this trigger, spawns the texturaexplosion prefab at
 * this object's position with a random rotation about z between 0 and 360 degrees.
 */
using UnityEngine;

public class INSTANCIAREXPLOSION : MonoBehaviour {

	public GameObject texturaexplosion;


	public	int duraciondeexplosion=1;


	void explotar(){
		float posicionz = Random.Range (0f, 360f);
		Quaternion a = Quaternion.Euler(0f,0f,posicionz);
		Instantiate (texturaexplosion, transform.position, a);
	}

	void OnTriggerEnter2D (Collider2D other){
	
		if (other.gameObject.name == "misil(Clone)") {
			explotar ();
		}
	}

}
