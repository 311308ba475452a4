/*
 * Keeps an enemy's health in the public static vida, starting at 50000, and runs its death
 * sequence. This script only reads and resets vida. When a "misil(Clone)" collider enters the
 * trigger, the health bar is rescaled and recoloured and a flame object is shown or hidden.
 * FixedUpdate checks vida every physics step. Once vida is at or below zero, it plays camera
 * audio, sets the spawner flags, shakes the camera, vibrates the device, spawns two explosion
 * prefabs and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

	



public class HEALTHENEMY : MonoBehaviour {

	public static float vida=50000;
	public static bool estoyvivo=true;
	public GameObject barravida;
	private AudioSource sonidoalerta;
	private Animator anim;

	private GameObject spam1;
	private GameObject spam2;
	private GameObject spam3;
	private GameObject spam4;
	private GameObject spam5;
		public GameObject LLAMAANIMADA;
	public GameObject EXPLOSIONFINALDESTRUYE;
	public GameObject texturaexplosion0;
	private GameObject spamwer;
	public static bool muerto;
	private Transform tembl;
	private AudioSource sonidodellegarmostros;

	private Transform dificultad;


	/// <summary>
	/// The static fields are reset here because statics keep their values across scene loads.
	/// Without the reset, a new enemy could start with zero health and die at once.
	/// </summary>
	void Start () {
		anim	=gameObject.GetComponent<Animator> ();
		spam1 = GameObject.Find ("spamcarros");
		spam2 = GameObject.Find ("spamMisiles");
		spam3 = GameObject.Find ("spambombas");
		spam4 = GameObject.Find("spampickup");
		spam5= GameObject.Find("spammonedas");
		sonidoalerta = GameObject.Find ("SONIDOALERTA").GetComponent<AudioSource> ();
		sonidodellegarmostros= GameObject.Find("SONIDOLLEGADAMOSTROS").GetComponent<AudioSource>();
		estoyvivo = true;
		vida = 50000f;
		muerto = false;
		tembl =GameObject.Find("TEMBLAR CAMARA").transform;
		if (LLAMAANIMADA != null)	LLAMAANIMADA.SetActive(false);
	}
	

	void FixedUpdate () {
		// While alive, DIFICULTAD_JUEGO.vivo is set to true on every physics step, and it is set
		// to false only in the death branch below.
		if (estoyvivo==true)DIFICULTAD_JUEGO.vivo=true;
		AudioSource Cameratemblar = GameObject.Find ("Main Camera").GetComponent<AudioSource> ();
		// The death sequence runs from the physics step. Destroy waits for the end of the frame, so
		// the script is disabled to keep later steps of the same frame from running it again; the
		// Spawner and DIFICULTAD_JUEGO flags are flipped on the way out.
		if (vida <= 0) {
			Cameratemblar.Play();
			activarspam ();
			muerto = true;
			sonidoalerta.Stop ();
			tembl.SendMessage("IniciarTEMBLARCAMERA");
			Handheld.Vibrate();
			sonidodellegarmostros.Play();
			Instantiate(EXPLOSIONFINALDESTRUYE,transform.position,Quaternion.identity);
			Instantiate(texturaexplosion0,transform.position,Quaternion.identity);

			estoyvivo=false;
			DIFICULTAD_JUEGO.vivo=false;
			Destroy (this.gameObject);
			enabled = false;
		}
	}

	void Update () {
	

	}

	void OnTriggerEnter2D (Collider2D other){

		SpriteRenderer barra = barravida.GetComponent<SpriteRenderer> ();

		if (other.gameObject.name == "misil(Clone)") {
			// The flame shows only while health is above zero and below 30000, which is 60% of the
			// 50000 maximum.
			if (vida > 0 && vida < 30000) {
				if(LLAMAANIMADA!=null)	LLAMAANIMADA.SetActive(true);
			
			} else {
				if(LLAMAANIMADA!=null)	LLAMAANIMADA.SetActive(false);

			}
			if (barravida!=null) {
				// The bar's x scale is the fraction of 50000 that remains. For example, vida 25000
				// gives a porcentaje of 50 and an escalarbarra of 0.5.
				float	porcentaje = vida*100 / 50000;

				float escalarbarra = porcentaje / 100;
				Debug.Log ("el porcenatje es " + escalarbarra);

				barravida.transform.localScale = new Vector3(escalarbarra,0.7258224f,1);
				// Color.Lerp clamps t to the range 0 to 1, and t = 150 - 0.08*vida. The bar stays
				// pure green down to vida 1875, where t is 0. It turns fully red by 1862.5, where
				// t is 1.
				barra.material.color = Color.Lerp (Color.green, Color.red, 150 - vida * 0.08f);
			}
		}
	}


	/// <summary>
	/// Raises static flags on Spawner and SPAWERMISILES, which are read outside this class.
	/// </summary>
	public void activarspam(){
		Spawner.activars=true;
		SPAWERMISILES.activarmisi=true;
	}


}
