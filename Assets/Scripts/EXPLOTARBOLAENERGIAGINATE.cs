/*
 * A giant energy ball that plays a large explosion sound when it spawns. When it touches an enemy,
 * it enables its explosion animation, spawns MUSHOBOMBA and then destroys itself. Start finds the
 * sound and the spawn point by name and caches them; OnTriggerEnter2D and TIEMPODESTRUIR use them
 * afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EXPLOTARBOLAENERGIAGINATE : MonoBehaviour {
    public Animator animexplotarbolagigante;
    [Range (0.0f, 20.0f)]
    public float tiempodestruirbolagigante=2f;
    public GameObject MUSHOBOMBA;
    public bool quidestruye;
    private AudioSource sonidoexplosion;
    private GameObject puntoexplosionmushobomba;
    // Use this for initialization
    void Start () {
        GameObject.Find("SONIDOEXPLOSIONBOMBAGRANDETOTAL").GetComponent<AudioSource>().Play();
        sonidoexplosion = GameObject.Find("audioexplosion").GetComponent<AudioSource>();
        puntoexplosionmushobomba = GameObject.Find("PUNTOEXPLOSIONMUSHOBOMBA");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="Enemigo"){
		sonidoexplosion.Play ();
		animexplotarbolagigante.enabled=true;
        StartCoroutine(TIEMPODESTRUIR());
        Destroy(other.gameObject);
		}
        // A hit on the final boss removes 50000 from VIDAMOSTROFINAL.VidaMostroFinal and leaves
        // the boss in place. Ordinary enemies are destroyed instead.
        if (other.gameObject.tag == "Enemigofinal")
        {
            VIDAMOSTROFINAL.VidaMostroFinal -=50000;
            sonidoexplosion.Play();
            animexplotarbolagigante.enabled=true;
            StartCoroutine(TIEMPODESTRUIR());

        }
    }
    /// <summary>
    /// With the default of 2 s, MUSHOBOMBA appears 1 s after the hit and the ball is gone 3 s after
    /// it. Each hit starts its own run of this coroutine, and destroying the object ends any run
    /// still waiting.
    /// </summary>
    IEnumerator TIEMPODESTRUIR()
    {
        yield return new WaitForSeconds(tiempodestruirbolagigante /2);
        Instantiate(MUSHOBOMBA, puntoexplosionmushobomba.transform.position, Quaternion.identity);

        yield return new WaitForSeconds(tiempodestruirbolagigante);
        Destroy(this.gameObject);
        yield return null;

    }
}
