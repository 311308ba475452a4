/*
 * Handler for the big energy-ball button. When no spectator, game-over or pause panel is active,
 * it charges a cost, plays a sound, shakes the camera and spawns BOLAENERGIAGRANDE at Disparar. It
 * then sets the static PUEDOLANZAR flag to false for a while.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LANZARPODERGRANDE : MonoBehaviour {
	public static bool PUEDOLANZAR=true;
	[Range (0.0f, 20.0f)]
	public float tiempoesperaactivarbutton=2f;
	public GameObject espectador;
	public GameObject gameover;
	public GameObject Disparar;
	public GameObject BOLAENERGIAGRANDE;
	public GameObject PAUSA;
	public AudioSource sonidobolasdenergia;
	public Transform iniciartemblarcamera;
	public static int NuMpodergrande;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LANZARBOLASENERGIA(){
		// The paid build takes 10 from LANZARENERGIA.NumBolasEnergia, and the free build takes 2
		// from activarburbuja.numENERGIBALLPOWER_BIG. If the count is below the cost, it is set to
		// 0 and the launch still happens; for example, 7 becomes 0.
		if(!TIPODEAPLICACION_JUEGO.gratis){
			if(!espectador.activeInHierarchy && !gameover.activeInHierarchy && !PAUSA.activeInHierarchy){
				if(LANZARENERGIA.NumBolasEnergia>=10){
					LANZARENERGIA.NumBolasEnergia-=10;
				}else{
					LANZARENERGIA.NumBolasEnergia =0;
				}
							sonidobolasdenergia.Play();
							// SendMessage needs a tiemblacama4 method on a component of that
							// object. Unity logs an error when no component receives the message.
							iniciartemblarcamera.SendMessage("tiemblacama4");
							Instantiate(BOLAENERGIAGRANDE, Disparar.transform.position, Quaternion.identity);
							StartCoroutine(TIEMPOESPERAACTIVARBUTTONBOLAGRANDE());
		// PUEDOLANZAR is only written here, never read.
		PUEDOLANZAR=false;
			}
		}else{
					if(!espectador.activeInHierarchy && !gameover.activeInHierarchy && !PAUSA.activeInHierarchy){
				if(activarburbuja.numENERGIBALLPOWER_BIG>=2){
					activarburbuja.numENERGIBALLPOWER_BIG-=2;
				}else{
					activarburbuja.numENERGIBALLPOWER_BIG =0;
				}
							sonidobolasdenergia.Play();
							iniciartemblarcamera.SendMessage("tiemblacama4");
							Instantiate(BOLAENERGIAGRANDE, Disparar.transform.position, Quaternion.identity);
							StartCoroutine(TIEMPOESPERAACTIVARBUTTONBOLAGRANDE());
		PUEDOLANZAR=false;
			}
		}

	}
	/// <summary>
	/// Sets PUEDOLANZAR back to true after tiempoesperaactivarbutton seconds, which is 2 by
	/// default.
	/// </summary>
	IEnumerator TIEMPOESPERAACTIVARBUTTONBOLAGRANDE(){
			yield return new WaitForSeconds(tiempoesperaactivarbutton);
			PUEDOLANZAR=true;
			yield return null;
	}
}
