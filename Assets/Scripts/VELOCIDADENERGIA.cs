/*
 * Gives this body a constant horizontal velocity after a delay of tiempo seconds; with the
 * defaults it moves right at speed 1 after 1 s.
 */
using System.Collections;
using UnityEngine;

public class VELOCIDADENERGIA : MonoBehaviour
{



    Rigidbody2D yo;
    GameObject Player1;
    Vector2 move;
    public bool acti;
    [Range(0f, 20f)]
    public float velocid = 1f;

    Vector3 posi;
    [Range(0f, 10f)]
    public float tiempo = 1f;



    // Use this for initialization
    void Start()
    {
        acti = true;
        Player1 = GameObject.Find("player");
        posi = IGUALARPOSICION.posicion;
        // The coroutine runs only up to its first wait here, so yo is assigned on the next line
        // before the velocity is set.
        StartCoroutine(correr());
        yo = GetComponent<Rigidbody2D>();
    }


    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator correr()
    {
        yield return new WaitForSeconds(tiempo);
        yo.velocity = new Vector2(velocid, 0);
        yield return null;
    }

}
