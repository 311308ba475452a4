/*
 * Countdown text for the start of a match. tiempo drops by the frame time from 5 and shows as a
 * rounded number, then "READY >>>" appears. About 9 s after the start, the text and its Animator
 * are hidden. The Text and the Animator must be on the same object as this script.
 */
using UnityEngine;
using UnityEngine.UI;

public class INICIARCONTADORPARTIDA : MonoBehaviour {
    public float tiempo = 5f;
    private Text text;
    private bool empe;
    public AudioSource sonidocontador;
    // Use this for initialization
    void Start(){ 
        
        text = GetComponent<Text>();
        text.enabled = true;
        empe = false;
        GetComponent<Animator>().enabled = true;
    }

    // Update is called once per frame
    void Update () {
        if (!empe) {
            tiempo-=Time.deltaTime;
        }
        if(tiempo>=0 && tiempo<=5){
            
            // The "00" format rounds, so a tiempo of 4.6 shows "05".
            text.text = string.Empty + tiempo.ToString("00");
            sonidocontador.Stop();
            
        }
        if (tiempo < 0) {
            text.text = "READY >>>";
        }
        if (tiempo<=-4){
            // After tiempo is reset to 0 and the countdown stops, the 0–5 branch still runs every
            // frame. It writes "00" to the hidden text and stops sonidocontador again.
            tiempo = 0;
            empe = true;
            text.enabled = false;
            GetComponent<Animator>().enabled = false;
        }

    }
}
