/*
 * Spawns the explosion prefab at this object's own position whenever a trigger collider tagged
 * Enemigo or Enemigofinal enters it, leaving both colliding objects untouched.
 */
using UnityEngine;

public class EXPLOSIONIMPACTOENEMIGOSMOSTROS : MonoBehaviour
{

  
    public GameObject explosion;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }

    void OnTriggerEnter2D(Collider2D other)

    {

        if (other.gameObject.tag == "Enemigo")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);

        }
        if (other.gameObject.tag == "Enemigofinal")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);

        }

    }
}
