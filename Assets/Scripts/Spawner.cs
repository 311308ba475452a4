/*
 * Spawns a random prefab from enemies at this object's position every spawnTime seconds after an
 * initial spawnDelay. Spawning happens only while the static activars flag, set true in Start,
 * allows it.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

    public GameObject[] enemies;

    public float spawnTime = 5f;
    public float spawnDelay = 3f;


    public static bool activars = true;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("Spawn", spawnDelay, spawnTime);

        activars = true;

    }

    // Update is called once per frame
    void Update()
    {

       

    }

    void Spawn()
    {
            if (activars)
            {
                    try
                {
                    int enemyy = Random.Range(0, enemies.Length);
                    if (enemies[enemyy] != null)
                    {                  
                            Instantiate(enemies[enemyy], transform.position, Quaternion.identity);
                    }
                     
                }
                catch (MissingReferenceException)
                {
                    // Fallback when the chosen entry throws MissingReferenceException. It uses
                    // index 3, so enemies needs at least four entries.
                    Instantiate(enemies[3], transform.position, Quaternion.identity);
                }
            }

        }

  }
