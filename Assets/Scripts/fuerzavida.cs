/*
 * Each frame pushes the vida object's Rigidbody2D sideways by fuerzax, scaled by frame time.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fuerzavida : MonoBehaviour
{
	public float fuerzax;
	
	public float fuerzay;
	
	public GameObject vida;
	
	public float minimoy;
	
	public float maxy;
	
	public fuerzavida()
	{
		this.fuerzax = -15f;
		this.fuerzay = 3f;
		this.minimoy = -1;
		this.maxy = 1;
	}
	
	public virtual void Update()
	{
		// With the default fuerzax of -15, the force points toward negative x.
		vida.GetComponent<Rigidbody2D>().AddForce(Vector3.right * fuerzax * Time.deltaTime);
	}
	
}
