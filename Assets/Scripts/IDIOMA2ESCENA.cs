/*
 * Every frame this checks the IDIOMAJUEGO flags in a fixed order. For the first flag equal to 1,
 * it sets texto1 through texto7 to string.Empty. texto8 through texto14 are never written here.
 */
using UnityEngine;
using UnityEngine.UI;
public class IDIOMA2ESCENA : MonoBehaviour {
	public Text texto1;
	public Text texto2;
	public Text texto3;
	public Text texto4;
	public Text texto5;
	public Text texto6;
	public Text texto7;
	public Text texto8;
	public Text texto9;
	public Text texto10;
	public Text texto11;
	public Text texto12;
	public Text texto13;
	public Text texto14;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Order matters: español is tested first, so if several flags are 1 the earliest one wins.
		// texto1 through texto7 must be assigned whenever any branch except francés runs, because
		// each is written without a null check.
		if(IDIOMAJUEGO.españ_1==1){
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}else if(IDIOMAJUEGO.franc_2==1){

		}else if(IDIOMAJUEGO.portu_3==1){
			// This branch is reached only when neither español nor francés is 1. The francés
			// branch just before it leaves every text as it is.
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}else if(IDIOMAJUEGO.ingle_4==1){
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;

		}else if(IDIOMAJUEGO.itali_5==1){
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}else if(IDIOMAJUEGO.japo_6==1){
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}else if(IDIOMAJUEGO.chin_7==1){
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}else if(IDIOMAJUEGO.alem_8==1){
			// If no flag is 1, nothing changes in this frame.
			texto1.text=string.Empty;
			texto2.text=string.Empty;
			texto3.text=string.Empty;
			texto4.text=string.Empty;
			texto5.text=string.Empty;
			texto6.text=string.Empty;
			texto7.text=string.Empty;
		}
	}
}
