/*
 * On Awake, plays one clip picked at random from audiosAzar through this object's AudioSource; an
 * empty array throws.
 */
using UnityEngine;
public class AUIDOSALAZAR : MonoBehaviour {
    public AudioClip[] audiosAzar;
    AudioSource sonidofondooficial;

	void Awake () 
	{
        int i= Random.Range(0,audiosAzar.Length);
        GetComponent<AudioSource>().clip = audiosAzar[i];
        GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
