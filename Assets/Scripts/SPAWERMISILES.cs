/*
 * Waits a random time between tiempomin and tiempomax, then spawns one randomly picked prefab from
 * enemies, unless the static activarmisi flag is false.
 */
using UnityEngine;
using System.Collections;

public class SPAWERMISILES : MonoBehaviour {
public GameObject[] enemies;
	public float tiempomax=10f;
	public float tiempomin=1f;
	public static bool activarmisi=true;
	// Use this for initialization
	void Start ()
    {
		StartCoroutine("Spawn");
		// A static keeps its value across scene reloads, so the flag is set back to true each time
		// this starts.
		activarmisi = true;


	}

	IEnumerator Spawn()
	{
		
		
		int enemyIndex = Random.Range (0,enemies.Length);
		
		
		float tiempo = Random.Range (tiempomin, tiempomax);
			
		
		
		yield return new WaitForSeconds (tiempo);


        if (activarmisi)
        { Instantiate(enemies[enemyIndex], transform.position, transform.rotation); }
		
		StartCoroutine (Spawn ());
	}
}
