/*
 * Reacts to what touches the player's trigger and keeps the power buttons in step with shared
 * counters. A vida bubble shows the shield and adds 15 to a static timer. Update counts that timer
 * down, and when it runs out it hides the shield and shows the game-over object. Missiles and
 * obstacles hide Jualaplayer and show game over when no shield is active, and they also cut the
 * timer by a random amount. Pickups raise static counts, and every Update turns each button on or
 * off from those counts.
 */
using UnityEngine;
using System;

public class activarburbuja : MonoBehaviour {
	public GameObject burbuja;
	public GameObject activargameover;
	public GameObject sonarburbuja;
	public AudioClip sonidoburbuja;
	public AudioClip sonidoquitarburbuja;
	/// <summary>
	/// True while a shield countdown is running; it gates the countdown in Update.
	/// </summary>
	bool confir;
	public GameObject Alerta;
	public GameObject [] ENEMIGOPLATILLO;
	public static bool desactivarspawer;
	public GameObject Jualaplayer;
	/// <summary>
	/// Shield time left, in seconds.
	/// </summary>
	public static float sumartiempo = 0;
	public static int numJaula = 0;
	public static int NumRAYOS=0;
	public static int numENERGIBALLPOWER_BIG;
	GameObject spam1,spam2,spam3,spam4,spam5;
	public GameObject[] vectorspam;
	public GameObject ACTIVARBUTTONJAULA;
	public Transform ACTIVECOMPONENTESDEALERTA;
	public GameObject ACTIVARBUTTONRAYOS;
	public GameObject ACTIVARBUTTONFUEGOS;
	public GameObject ACTIVARBUTTONENERGIA;
	public GameObject ACTIVARBUTTONENERGIAGRANDE;
	AudioSource sonidollegadamostro;
	Transform temblarcame;

	/// <summary>
	/// Clears static counters that would otherwise keep their values from an earlier scene, and
	/// caches the arrival sound and camera shake. GameObject.Find sees only active objects, so both
	/// must be active at this point.
	/// </summary>
	void Start () {
		numJaula = 0;
		NumRAYOS = 0;
		sumartiempo = 0;
		sonidollegadamostro = GameObject.Find ("SONIDOLLEGADAMOSTROS").GetComponent<AudioSource> ();
		temblarcame = GameObject.Find ("TEMBLAR CAMARA").transform;

    }
	
	void Update () {
		float vida = HEALTHENEMY.vida;
		int vidamostroFinal = VIDAMOSTROFINAL.VidaMostroFinal;

		// Only MissingReferenceException is caught. Unity raises it when a destroyed object is
		// used, and the rest of the countdown step is then skipped for that frame.
		try
		{
			if (confir == true) {
				GameObject sonidoquitarburbuja = GameObject.Find ("sonarquitarburbuja");
				sonidoquitarburbuja.GetComponent<AudioSource> ().clip = this.sonidoquitarburbuja;
				// Counts down by frame time. For example, one pickup at 15 lasts about 15 seconds
				// unless hits cut it first.
				sumartiempo -= Time.deltaTime;
				if (sumartiempo <= 0) {
					burbuja.SetActive (false);
					activargameover.SetActive (true);
					confir = false;
					// Clamped to 0 so the next pickup adds a full 15 instead of 15 minus the
					// overshoot.
					sumartiempo = 0;
					sonidoquitarburbuja.GetComponent<AudioSource> ().Play ();
					Debug.Log ("quitar burbuja perfectamente");
				}
			}
		} catch( MissingReferenceException)
		{}


		// numJaula and NumRAYOS are ints, so each button is shown exactly when its count is at
		// least 1.
		if (numJaula <= 0) {
			ACTIVARBUTTONJAULA.SetActive(false);
		}
		else if (numJaula >= 1) {
			ACTIVARBUTTONJAULA.SetActive(true);
		} 
		if (NumRAYOS <=0) {
			ACTIVARBUTTONRAYOS.SetActive (false); 
		} else if (NumRAYOS >=1) {
			ACTIVARBUTTONRAYOS.SetActive (true);
		} 
		if (DISPARARFUEGO.DisparosFuego <=0) {
			ACTIVARBUTTONFUEGOS.SetActive (false);
		} else if (DISPARARFUEGO.DisparosFuego >=1) {
			ACTIVARBUTTONFUEGOS.SetActive (true);
		}
		if (LANZARENERGIA.NumBolasEnergia <= 0) {
			ACTIVARBUTTONENERGIA.SetActive(false);
		}
		else if (LANZARENERGIA.NumBolasEnergia >=1) {
			ACTIVARBUTTONENERGIA.SetActive (true);
		}

		//GRANDE ENERGIA
		if (!TIPODEAPLICACION_JUEGO.gratis) { //pago
			if (LANZARENERGIA.NumBolasEnergia <= 10) {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (false);
			} else if (LANZARPODERGRANDE.PUEDOLANZAR) {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (true);
			} else {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (false);
			}
		} else { //gratis
			if (numENERGIBALLPOWER_BIG <= 2) {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (false);
			} else if (LANZARPODERGRANDE.PUEDOLANZAR) {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (true);
			} else {
				ACTIVARBUTTONENERGIAGRANDE.SetActive (false);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		GameObject aparecerco = GameObject.Find ("crearenemigo");
        // These lookups run on every contact. Each named object must exist and be active, or
        // calling GetComponent on the null from Find throws before any branch below.
        AudioSource musica = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        AudioSource sonarburbujarayo = GameObject.Find ("SONIDOBURBUJARAYO").GetComponent<AudioSource>();
		AudioSource sonarburbujafuego = GameObject.Find ("SONIDOBURBUJAFUEGO").GetComponent<AudioSource>();
		AudioSource sonarburbujafuego1 = GameObject.Find ("SONIDOBURBUJAFUEGO1").GetComponent<AudioSource>();
		AudioSource sonarburbujajaula = GameObject.Find ("SONIDOBURBUJAJAULA").GetComponent<AudioSource>();

		//burbujas
		if (other.gameObject.name=="vida(Clone)") {
			// Matched by the clone name Unity gives instantiated prefabs. Pickups stack, so two
			// quick pickups give about 30 seconds.
			sonarburbuja.GetComponent<AudioSource> ().clip = this.sonidoburbuja;
			sonarburbuja.GetComponent<AudioSource> ().Play();
			burbuja.SetActive (true);
			activargameover.SetActive (false);
			Destroy (other.gameObject);
			confir = true;
			sumartiempo+= 15;

		}
		// Drawn on every contact, even when no saucer is spawned.
		int eneigopla = UnityEngine.Random.Range(0, ENEMIGOPLATILLO.Length);
		if (other.gameObject.name=="ACTIVARENEMIGO(Clone)")
		{

			// Shows the alert, shakes the camera, stops the other spawners, spawns a random saucer
			// at crearenemigo and stops the camera's music. By default SendMessage logs an error
			// if no component on the target has the named method.
			Alerta.SetActive (true);
			sonidollegadamostro.Play ();
			Handheld.Vibrate ();
			temblarcame.SendMessage ("IniciarTEMBLARCAMERA1");
			ACTIVECOMPONENTESDEALERTA.SendMessage ("DESACTIVARALERTA1");
			desactivarspam();
			Instantiate (ENEMIGOPLATILLO[eneigopla], aparecerco.transform.position, Quaternion.identity);
			Destroy (other.gameObject);
            musica.Stop();
        }
		// The boss only stops spawning and removes the touching object; no saucer is spawned here.
		if (other.gameObject.tag == "MOSTROFINAL") {
			Handheld.Vibrate ();
			desactivarspam ();
			Destroy (other.gameObject);
		}
		//DISPARO CONTRA JUGADOR
		if (other.gameObject.name=="MISILALJUGADOR(Clone)" || other.gameObject.name=="MISILALJUGADOR1(Clone)" || other.gameObject.name=="electricidad(Clone)" || other.gameObject.name=="LLAMA(Clone)" || other.gameObject.tag == "BALASAVION") {

			// The timer cut below runs whether or not the shield is up.
			if (!burbuja.activeInHierarchy)
            {
                Jualaplayer.SetActive(false);
                activargameover.SetActive(true);
            }
			// The cut grows with the time left. Int Random.Range excludes its upper bound, so at
			// 20 seconds the cut is 1 to 9. A cut that reaches 0 or below ends the shield in the
			// next Update.
			if (sumartiempo > 0 && sumartiempo <= 30) {
				int contadorburbuja = UnityEngine.Random.Range(1, 10);
				sumartiempo -= contadorburbuja;
			}else
			if (sumartiempo > 30 && sumartiempo <= 120) {
				int contadorburbuja = UnityEngine.Random.Range(1, 30);
				sumartiempo -= contadorburbuja;
			}else
			if (sumartiempo > 120 && sumartiempo <= 500) {
				int contadorburbuja = UnityEngine.Random.Range(80, 100);
				sumartiempo -= contadorburbuja;
			}else
			if (sumartiempo > 500 && sumartiempo <= 2000) {
				int contadorburbuja = UnityEngine.Random.Range(350, 500);
				sumartiempo -= contadorburbuja;
			}else
			if (sumartiempo > 2000 && sumartiempo < 10000) {
				int contadorburbuja = UnityEngine.Random.Range(500, 1000);
				sumartiempo -= contadorburbuja;
			}else
			if (sumartiempo >= 10000) {
				int contadorburbuja = UnityEngine.Random.Range(5000, 8000);
				sumartiempo -= contadorburbuja;
			}
		}
		if (other.gameObject.name == "tubo(Clone)"||other.gameObject.name=="AVION(Clone)"||other.gameObject.name=="BOMBAPREFAB(Clone)"||other.gameObject.name=="AEROPLANO(Clone)"||other.gameObject.name=="CABALLO(Clone)") {
			if (!burbuja.activeInHierarchy)
            {
                Jualaplayer.SetActive(false);

                activargameover.SetActive(true);
            }
			// Obstacles take only 1 or 2 seconds, and only while at least 10 remain.
			int contadorburbuja = UnityEngine.Random.Range(1, 3);
			if (sumartiempo >= 10) {
				sumartiempo -= contadorburbuja;
			}
		}

		//burbujas para recoger
		if (other.gameObject.name =="burbujajaula(Clone)") {
			numJaula++;
			sonarburbuja.GetComponent<AudioSource> ().Play();
			Destroy (other.gameObject);
		}
		// An object matching both the jail name above and this tag adds two, because Destroy takes
		// effect only at the end of the frame.
		if (other.gameObject.tag =="burjaula") {
			numJaula++;
			sonarburbuja.GetComponent<AudioSource> ().Play();
			sonarburbujajaula.Play ();
			Destroy (other.gameObject);
		}
		if (other.gameObject.tag =="burbujapoder") {
			// Adds to the energy-ball count that Update uses to show both energy buttons.
			LANZARENERGIA.NumBolasEnergia += 3;

			sonarburbuja.GetComponent<AudioSource> ().Play();
			sonarburbujajaula.Play ();
			Destroy (other.gameObject);
		}
		if (other.gameObject.tag=="BURBUJARAYO") {
			NumRAYOS++;
			sonarburbuja.GetComponent<AudioSource> ().Play();
			sonarburbujarayo.Play ();
			Destroy (other.gameObject);
		} 
		if (other.gameObject.tag=="BURBUJAFUEGOS") {
			DISPARARFUEGO.DisparosFuego+=3;
			sonarburbujafuego.Play ();
			sonarburbujafuego1.Play ();
			Destroy (other.gameObject);
		}
		if (other.gameObject.tag=="BURBUJAPOWERBIG") {
			// In the free version, this count alone must exceed 2 before the big-energy button can
			// show.
			numENERGIBALLPOWER_BIG ++;
			sonarburbujafuego.Play ();
			sonarburbujafuego1.Play ();
			Destroy (other.gameObject);
		}


	}


	/// <summary>
	/// Sets the three static spawn flags to false, and nothing in this class sets them back.
	/// SPAWERMISILES checks activarmisi before each spawn and sets it back to true in its own
	/// Start.
	/// </summary>
	void desactivarspam(){
		Spawner.activars = false;
		SPAWERMISILES.activarmisi = false;
		SPAWERDIFICULTADMISILES.activardificul = false;

    }
}
