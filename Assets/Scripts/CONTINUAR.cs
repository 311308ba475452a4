/*
 * Each frame disables the bird's MOVERTOUCH and hides dispa; button handlers load the first or
 * second world scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CONTINUAR : MonoBehaviour {

public GameObject pajaro;
	
public GameObject dispa;


	public void Update(){

		pajaro.GetComponent<MOVERTOUCH>().enabled=false;

		dispa.SetActive(false);
	}


	public void REINICIARNIVEL(){

		Application.LoadLevel("flapy bird");
		
		dispa.SetActive(true);


// A static counter, so the restart count outlives scene loads.
INTERTICIAL.NumReinicio++;



	// The score is reported only to a signed-in user, and the result is ignored.
	if(Social.localUser.authenticated)
{
		Social.ReportScore(Score.score,"LEADERBOARD_ID_PLACEHOLDER",(bool success) => {
		});
}

	
	}

	public void SEGUNDONIVEL(){
		
		Application.LoadLevel("flapy bird mundo2");
		  
		dispa.SetActive(true);

	
		}
}
