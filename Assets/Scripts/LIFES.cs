/*
 * Keeps the life count in the "vidasx3" preference, copies it into the static vidasjuego and
 * displays it. Its static helpers add lives or set the unlock and ad-removal flags in PlayerPrefs,
 * saving after each write.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class LIFES : MonoBehaviour {
	public Text text;
	public static int vidasjuego = 0;
    // Use this for initialization
    void Start () {
    }
    // Update is called once per frame
    void Update () {
		vidasjuego = PlayerPrefs.GetInt("vidasx3");
		// The number has at least two digits: 7 shows as "VIDASx07" and 150 as "VIDASx150".
		text.text = "VIDASx" + PlayerPrefs.GetInt("vidasx3").ToString("00");
    }
	/// <summary>
	/// Adds to the in-memory vidasjuego, not to the stored value. The saved total is therefore
	/// correct only after Update has loaded the stored count. The other AGGVIDAS methods work the
	/// same way.
	/// </summary>
	public static void AGGVIDAS(){
		vidasjuego+=5;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS20(){
		vidasjuego+=20;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS50(){
		vidasjuego+=50;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS100(){
		vidasjuego+=100;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS300(){
		vidasjuego+=300;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS500(){
		vidasjuego+=500;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	public static void AGGVIDAS1000(){
		vidasjuego+=1000;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
	}
	 public static void DESBLOQUEARBALL(){
		PlayerPrefs.SetInt("unlock_ball",1);
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Adds 5 lives, saves them and logs the stored total.
	/// </summary>
	public void PRUEBA_DESBLOQUEARBALL(){
		
		vidasjuego+=5;
		PlayerPrefs.SetInt("vidasx3",vidasjuego);
		PlayerPrefs.Save();
		 int  SCORE=PlayerPrefs.GetInt("vidasx3");
        Debug.Log(SCORE);
    }
	  public void BORRAR_DESBLOQUEARBALL(){
		// Once the key is deleted, GetInt returns 0, so the next Update shows "VIDASx00". This
		// deletion is not saved here.
		PlayerPrefs.DeleteKey("vidasx3");
		
	}
	public static void POWER_ENERGY_BALL_BILL(){
		PlayerPrefs.SetInt("unlock_powerbig",1);
		PlayerPrefs.Save();
	}
	
	public static void DESBLOQEAR_RAYOS(){
		PlayerPrefs.SetInt("unlock_rayos",1);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// INTERTICIAL reads this flag and skips interstitial ads when it is set.
	/// </summary>
	public static void REMOVER_ADS(){
		PlayerPrefs.SetInt("REMOVE",1);
		PlayerPrefs.Save();
	}
	}
