/*
 * In the free build, shows an interstitial ad on game over each time the static NumReinicio
 * reaches exactly 5, then resets that count to 0. numciclo copies the count every frame so it can
 * be seen in the Inspector.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class INTERTICIAL : MonoBehaviour {
	 RewardBasedVideoAd rewardBasedVideo;
	 public GameObject GAMEOVER;
	 public static int NumReinicio=0;
	 public int numciclo;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		 numciclo=NumReinicio;
		if(TIPODEAPLICACION_JUEGO.gratis){
		 	if(DESACTIVARCOMPO_JUGADOR.muerto && NumReinicio==5 && GAMEOVER.activeInHierarchy){
		 		 // A nonzero "REMOVE" preference, which LIFES.REMOVER_ADS sets, skips the ad. The
		 		 // counter is reset either way.
		 		 if(PlayerPrefs.GetInt("REMOVE")==0){
				 string[] datosds = { "YOUR_TEST_DEVICE_ID"};
				 EasyGoogleMobileAds.GetInterstitialManager().SetTestDevices(true,datosds);
				 EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");
                 EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
				 }
				 NumReinicio=0;
		 	}
		}
	}
}
