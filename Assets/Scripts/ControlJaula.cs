/*
 * Spends one charge from the shared counter activarburbuja.numJaula to show the cage with a metal
 * sound, but only while the cage, spectator and game-over objects are all inactive; otherwise
 * nothing changes. With no charges left, it hides the cage and shows activargameover instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControlJaula : MonoBehaviour {
    public GameObject activargameover;
    public GameObject Jaula;
    public GameObject espectador;
    public GameObject gameover;
    AudioSource sonidojaula;

    void Awake()
    {
        // Looked up by name once, so an object called "sonidometal" with an AudioSource must exist
        // when this object wakes.
        sonidojaula = GameObject.Find("sonidometal").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
   
    public void PROCESARJAULAS()
    {
        if (activarburbuja.numJaula >= 1)
        {
            if (Jaula.activeInHierarchy == false && espectador.activeInHierarchy == false && gameover.activeInHierarchy==false)
            {
                sonidojaula.Play();
                activarburbuja.numJaula--;
               Jaula.SetActive(true);
                activargameover.SetActive(false);
            }
        }
        else if (activarburbuja.numJaula <= 0)
        {
            Jaula.SetActive(false);
            activargameover.SetActive(true);
            

        }
    }
}
