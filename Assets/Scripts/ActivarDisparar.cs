/*
 * Waits tiempodees seconds while esperar is true, then plays the movimientoverti animation and
 * sound and enables ENEMIGODISPARACION, which every Update first switches off.
 */
using UnityEngine;

public class ActivarDisparar : MonoBehaviour {

	public GameObject enemigo;


	public float conta;

	public bool esperar=true;

	public float tiempodees=5.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		    
		GetComponent<ENEMIGODISPARACION>().enabled = false;


		Animator animador=GetComponent<Animator>();

		if(esperar==true)
		{
			conta+= 1.0f * Time.deltaTime;


			// With the default 5, only conta between 5 and 5.3 fires; a frame that jumps past that
			// window leaves conta rising.
			if(conta>tiempodees && conta<tiempodees+0.3f)
			{
				animador.SetTrigger("movimientoverti");
				GetComponent<AudioSource>().Play();
				
				GetComponent<ENEMIGODISPARACION>().enabled=true;

				esperar=false;

				conta=0;
			}
		}
		
	}
}
