/*
 * Button handlers that swap between the spectator canvas and the game-over object, showing one and
 * hiding the other.
 */
using UnityEngine;

public class BotonObservar : MonoBehaviour {

public GameObject canvasespectador;
public GameObject gameover;
	// Use this for initialization
	void Start () {

		
	}
	
public void activarobservador(){
		
		gameover.SetActive(false);

		canvasespectador.SetActive(true);
	
	}
	
public void activargameover(){
		
		gameover.SetActive(true);
		
		canvasespectador.SetActive(false);
		
}	
}
