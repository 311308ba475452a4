using UnityEngine;
using UnityEngine.UI;
public class CONTADORRESURRECION : MonoBehaviour {
	private Text text;
	// Use this for initialization
	void Start () {
		text=GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame, padded to two digits: 7 lives shows "07".
		text.text = string.Empty + LIFES.vidasjuego.ToString("00");
	}
}
