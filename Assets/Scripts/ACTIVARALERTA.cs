using UnityEngine;
using System.Collections;

public class ACTIVARALERTA : MonoBehaviour {
	public GameObject alerta;
	public AudioSource sonidoalaerta;
	[Range(0,15)]
	public float tiempoquitarbarrasnegra = 2f; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Called through SendMessage from activarburbuja. It hides the alert after the delay and then
	/// plays the sound.
	/// </summary>
	IEnumerator DESACTIVARALERTA1()
	{

		yield return new WaitForSeconds (tiempoquitarbarrasnegra);
		alerta.SetActive (false);
		sonidoalaerta.Play ();
		yield return null;

	}
}
