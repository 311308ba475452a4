using UnityEngine;
using UnityEngine.UI;

public class DERESURECCIONACOMPRAR : MonoBehaviour {
	public GameObject MenuResurreccion;
	public GameObject MenuCompras;
	public GameObject GAMEOVER;
	public GameObject SHOP;
	public GameObject menudecompraexitosa;
	public GameObject Pause;
	public GameObject BUTTON_shop_pausa;
	public GameObject BUTTON_shop_GAMEOVER;
	public Transform pausaogameover;
	public PAUSAOGAMEOVER scripdepausa;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Called with saved lives: opens resurrection, restarts its countdown at 10 seconds and sets
	/// PAUSAOGAMEOVER.detene. With no saved lives: opens the purchase menu.
	/// </summary>
	public void degameover_a_comprasoresurrecion_validado(){//se llama en el button del canvasGAMEOVER
			if (PlayerPrefs.GetInt("vidasx3")>0){
				MenuResurreccion.SetActive(true);
				GAMEOVER.SetActive(false);
				contador_regresivo_resureccion.tiempoesperatexto=10f;
				PAUSAOGAMEOVER.detene=true;
			}else{
				GAMEOVER.SetActive(false);
				MenuCompras.SetActive(true);
		}
	}
	public void decompras_a_shop(){//se llama en el button del canvasMENUCOMPRAS
		MenuCompras.SetActive(false);
		SHOP.SetActive(true);
	}
	public void DECOMPRA_EXITOSA_A_SHOP(){//se llama en el button del canvasDECOMPRASEXITOSA
		menudecompraexitosa.SetActive(false);
		SHOP.SetActive(true);
	}
	/// <summary>
	/// Clears the detene flag that was set when this menu was opened.
	/// </summary>
	public void cerrar_resureccion(){//se llama en el Butom del menu de resurecion "NO RESUCITAR"
		MenuResurreccion.SetActive(false);
		GAMEOVER.SetActive(true);
		PAUSAOGAMEOVER.detene=false;
	}
	public void cerrar_menucompras(){//se llama en el button del canvasMENUCOMPRAS
		MenuCompras.SetActive(false);
		GAMEOVER.SetActive(true);
	}
	/// <summary>
	/// Only the pause return button stays visible in the shop; the game-over one is hidden.
	/// </summary>
	public void SHOP_DE_PAUSA(){//se llama en el button del canvasPAUSA para ir a la tienda
		Pause.SetActive(false);
		SHOP.SetActive(true);
		BUTTON_shop_pausa.SetActive(true);
		BUTTON_shop_GAMEOVER.SetActive(false);
	}
}
