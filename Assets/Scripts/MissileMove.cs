/*
 * Starts the first child's particle emitter, then moves the missile every physics step.
 */
using UnityEngine;

public class MissileMove : MonoBehaviour 
{
	// Use this for initialization
	private void Start ()
	{
		this.transform.GetChild( 0 ).GetComponent< ParticleEmitter >().emit = true;
	}

	private void FixedUpdate()
	{
		this.transform.Translate( 0 , 0.1f , 0 );
		// Turning 1.5 degrees while moving along local up bends the path into a circle.
		this.transform.Rotate( 0 , 0 , 1.5f );
	}
}
