/*
 * Holds a rocket Rigidbody2D plus a speed (default 20) and force (default 1), all set in the
 * Inspector.
 */
using UnityEngine;

public class DISPAROAVION : MonoBehaviour {

    public Rigidbody2D rocket;
    public float speed = 20f;
    public float fuerza = 1;


	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
	}
}
