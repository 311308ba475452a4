/*
 * Repeatedly spawns a random prefab from enemies at this object's position after random waits. A
 * static flag mirrors SPAWERMISILES.activarmisi each frame to pause or resume spawning.
 */
using UnityEngine;
using System.Collections;

public class SPAWERDIFICULTADMISILES : MonoBehaviour
{

    public GameObject[] enemies;
    public static bool activardificul=true;

    public float tiempomax = 10f;
    public float tiempomin = 1f;
    

    private void Start()
    {
        StartCoroutine("Spawn");
    }

    private void Update()
    {
        if (SPAWERMISILES.activarmisi==false)
        {
            activardificul = false;
        }
        else
        {
            activardificul = true;
        }
    }

    IEnumerator Spawn()
    {
        int enemyIndex = Random.Range(0, enemies.Length);

        // The wait is a float between tiempomin and tiempomax seconds. The prefab index is chosen
        // before the wait, and a paused cycle still schedules the next one.
        float tiempo = Random.Range(tiempomin, tiempomax);
        yield return new WaitForSeconds(tiempo);
        if (activardificul)
        {
            Instantiate(enemies[enemyIndex], transform.position, transform.rotation);

        }
        StartCoroutine(Spawn());
    }
}
