/*
 * Moves the object along the Horizontal and Vertical input axes at velocidad units per second. It
 * flips the object, along with the disparador and Girarmisil objects, to face the direction of
 * horizontal travel. Moving right also plays the sonidopagaro clip on the attached AudioSource.
 */
using System;
using UnityEngine;

[System.Serializable]
public class volar : MonoBehaviour
{
	public float velocidad;
	
	public GameObject pajaro;
	
	public float fuerza;
	
	public GameObject disparador;
	
	public GameObject Girarmisil;
	
	public AudioClip sonidopagaro;
	
	public volar()
	{
		this.velocidad = 45f;
		this.fuerza = 500f;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		// The clip is assigned every frame; Play starts it only when it is not already playing, so
		// it plays through while right is held.
		GetComponent<AudioSource>().clip = sonidopagaro;
		// Facing right is reapplied on every frame that right is held. Facing left is applied only
		// by the check below, and only while the x scale is still positive.
		if (horizontal > 0) {
			if (!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
			this.transform.Translate(horizontal * velocidad * Time.deltaTime, 0, 0);
			var escala = this.transform.localScale;
			escala.x = 1.455918f;
			this.transform.localScale = escala;
			var escaladisparador = disparador.transform.localScale;
			escaladisparador.x = 1;
			disparador.transform.localScale = escaladisparador;
			var escalamisil = Girarmisil.transform.localScale;
			escalamisil.x = 1;
			Girarmisil.transform.localScale = escalamisil;
		}
		else
		{
			this.transform.Translate(horizontal * velocidad * Time.deltaTime, 0, 0);
		}
		if (vertical > 0) {
			this.transform.Translate(0, vertical * velocidad * Time.deltaTime, 0);
		}
		else
		{
			this.transform.Translate(0, vertical * velocidad * Time.deltaTime, 0);
		}
		// For example, with scale.x at 1.455918 and horizontal at -0.5, scale.x becomes -1.455918.
		// Later left frames then skip this block until right input flips the scale back.
		if ((this.transform.localScale.x > 0) && (horizontal < 0)) {
			var escala = this.transform.localScale;
			escala.x = -1.455918f;
			this.transform.localScale = escala;
			var escaladisparador = disparador.transform.localScale;
			escaladisparador.x = -1;
			disparador.transform.localScale = escaladisparador;
			var escalamisil = Girarmisil.transform.localScale;
			escalamisil.x = -1;
			Girarmisil.transform.localScale = escalamisil;
		}
	}
	
}
