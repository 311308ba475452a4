/*
 * Resumes play from the pause menu. It shows the fire control and pause button again, hides the
 * pause panel, unpauses every AudioSource that FindObjectsOfType returns, and sets timeScale back
 * to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PAUSAR : MonoBehaviour {
	public	GameObject pausa;
	public	GameObject botonpausa;
	public GameObject firetoc;
	private firetouch fire;

	void Start () {
		
	}
	

	void Update () {
		
	}

	public void continuarjugando(){
		StartCoroutine (conti ());
	}

	private IEnumerator conti(){
		firetoc.SetActive (true);
		pausa.SetActive (false);
		botonpausa.SetActive (true);
		AudioSource[]gt=FindObjectsOfType<AudioSource>();
		foreach(AudioSource audios in gt){
			audios.UnPause();
		}
		Time.timeScale = 1f;

	
		

		yield return null;
	}
}
