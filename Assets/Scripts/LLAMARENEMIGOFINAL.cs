using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LLAMARENEMIGOFINAL : MonoBehaviour {


public	GameObject mostrofinal;
	public GameObject portal;
	public GameObject alerta;
	public GameObject Pantallafinal;
	public AudioSource AUDIOCAMARA;
	public GameObject[] todo;



	private Transform tembl;
	private AudioSource sonidodellegarmostros;
	private AudioSource sonidoalerta;
	private	Animator ANIMPORTAL;

	[Range(0,20)] public float tiempoesperasalidamostrofinal=1; 
	[Range(0,20)]public float TIEMPOTIRASNEGRASFINAL=5; 
	void Start () {
		tembl = GameObject.Find("TEMBLAR CAMARA").transform;
		sonidodellegarmostros=GameObject.Find("SONIDOLLEGADAMOSTROS").GetComponent<AudioSource>();
		sonidoalerta=GameObject.Find("SONIDOALERTA").GetComponent<AudioSource>();
		alerta.SetActive (false);
		ANIMPORTAL= portal.GetComponent<Animator> ();
		// The portal animator stays off until ESCENAFINAL enables it.
		ANIMPORTAL.enabled = false;
		Pantallafinal.SetActive (false);

	}
	


	void Update () {
	
	}
	public void ESCENAFINALJUEGO(){
		StartCoroutine (ESCENAFINAL ());
	}

	/// <summary>
	/// A collider tagged MOSTROFINAL starts the arrival: sound, alert, camera shake, then
	/// ACTIVARFIN.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
	
		if (other.gameObject.tag == "MOSTROFINAL") {

			sonidodellegarmostros.Play();
			alerta.SetActive (true);
			tembl.SendMessage("IniciarTEMBLARCAMERA2");
			tembl.SendMessage("IniciarTEMBLARCAMERA3");
			StartCoroutine (ACTIVARFIN ());

		}



	}

	private IEnumerator ACTIVARFIN () {
		portal.SetActive(true);

		// This wait uses scaled time, so pausing with timeScale 0 delays the boss.
		yield return new WaitForSeconds (tiempoesperasalidamostrofinal);
		mostrofinal.SetActive (true);
		alerta.SetActive (false);
		sonidoalerta.Play ();
		yield return null;
}

	/// <summary>
	/// Started through ESCENAFINALJUEGO. Disabling this object stops its own coroutines, so it must
	/// stay the last step.
	/// </summary>
	private IEnumerator ESCENAFINAL () {
		alerta.SetActive (true);
		ANIMPORTAL.enabled = true;
		Debug.Log ("ESCENAFINAL ACTIVADA ");
		yield return new WaitForSeconds (TIEMPOTIRASNEGRASFINAL);
		alerta.SetActive (false);
		Pantallafinal.SetActive (true);
		AUDIOCAMARA.Stop ();
		for (int i = 0; i < todo.Length; i++) {

			todo [i].SetActive (false);
		}
	
		gameObject.SetActive (false);
		yield return null;

	}


}
