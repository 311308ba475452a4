/*
 * Spawns coins at this object's position in endless batches. Each batch places numerodemon coins
 * tiempoesperamonedas seconds apart, then waits a random pause before a new coroutine starts the
 * next batch.
 */
using UnityEngine;
using System.Collections;

public class SPAMMONEDAS : MonoBehaviour {
    public GameObject monedas;
    float contador;
    [Range(0f, 20f)]
    public float tiempoesperamonedas=2f;
    [Range(0f, 20f)]
    public float tiempo = 2f;
    public int numerodemon = 10;


	// Use this for initialization
	void Start ()
    {
        StartCoroutine(SPAMNEARMONEDAS());
    }
	
IEnumerator SPAMNEARMONEDAS()
    {
        int monedaspam=0;
        while (monedaspam<numerodemon)
        {
            Instantiate(monedas, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(tiempoesperamonedas);
            monedaspam ++;
        }
      // For example, with tiempo 2 the pause falls anywhere from 0 to 2 seconds. If numerodemon is
      // 0 or less, the pauses repeat but no coins are placed.
      float  rando = UnityEngine.Random.Range(0f, tiempo);
           yield return new WaitForSeconds(rando);
           StartCoroutine(SPAMNEARMONEDAS());
    }
}
