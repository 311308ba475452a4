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
		if (horizontal > 0) {
			if (!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
			// Speed is in units per second; at full input, 45 × 0.02 = 0.9 units per frame at 50
			// fps.
			this.transform.Translate(horizontal * velocidad * Time.deltaTime, 0, 0);
			// The sign of the x scale sets which way the bird faces. disparador and Girarmisil are
			// set to the same sign so they turn with it.
			var x = 1.455918f;
			var tempScale = this.transform.localScale;
			tempScale.x = x;
			this.transform.localScale = tempScale;
			var y = 1;
			var tempScalex = disparador.transform.localScale;
			tempScalex.x = y;
			disparador.transform.localScale = tempScalex;
			var x3 = 1;
			var tempScale3 = Girarmisil.transform.localScale;
			tempScale3.x = x3;
			Girarmisil.transform.localScale = tempScale3;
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
		// This flips only when the bird is facing right, so holding left does not rewrite the
		// scales every frame.
		if ((this.transform.localScale.x > 0) && (horizontal < 0)) {
			var x_0 = -1.455918f;
			var tempScale_0 = this.transform.localScale;
			tempScale_0.x = x_0;
			this.transform.localScale = tempScale_0;
			var x_1 = -1;
			var tempScalex_0 = disparador.transform.localScale;
			tempScalex_0.x = x_1;
			disparador.transform.localScale = tempScalex_0;
			var x3_0 = -1;
			var tempScale3_0 = Girarmisil.transform.localScale;
			tempScale3_0.x = x3_0;
			Girarmisil.transform.localScale = tempScale3_0;
		}
	}
	
}
