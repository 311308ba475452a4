/*
 * Fires repeated volleys of up to three bullets from a firing point. After an initial delay, each
 * volley waits a random time, launches straight, upward and downward shots, and then schedules the
 * next volley.
 */
using System.Collections;
using UnityEngine;

public class MOSTROSMETRALLETA : MonoBehaviour
{
    [Range(0f, 20f)]
    public float TiempoMetralletaMAX;
    public Rigidbody2D[] BulletAviones;
    public GameObject Puntodisparoavion;
    [Range(0f, 20f)]
    public float AnguloDISPARO;
    [Range(0f, 20f)]
    public float tiempoesperaparadisparar = 3f;
    [Range(0f, -20f)]
    public float velocidad = -10f;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(iniciardisparo());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator iniciardisparo()
    {
        yield return new WaitForSeconds(tiempoesperaparadisparar);
        StartCoroutine(METRALETA());

        yield return null;
    }

    IEnumerator METRALETA()
    {
        // Float Random.Range includes both ends, so with TiempoMetralletaMAX 2 the gap before a
        // volley is anywhere from 0 to 2 seconds.
        float ran = Random.Range(0f, TiempoMetralletaMAX);


        yield return new WaitForSeconds(ran);

        // Slots 0 to 2 are read, so the array needs at least three entries; a null slot just skips
        // that shot.
        if (BulletAviones[0] != null)
        {
            Rigidbody2D balame;
            balame = Instantiate(BulletAviones[0], Puntodisparoavion.transform.position, Quaternion.identity) as Rigidbody2D;
            balame.velocity = new Vector2(velocidad, 0);

        }

        if (BulletAviones[1] != null)
        {
            Rigidbody2D balaarri;
            balaarri = Instantiate(BulletAviones[1], Puntodisparoavion.transform.position, Quaternion.identity) as Rigidbody2D;
            // Angled shots keep the same horizontal speed, so with velocidad -10 and AnguloDISPARO
            // 4 this shot moves at (-10, 4) and the next at (-10, -4).
            balaarri.velocity = new Vector2(velocidad, AnguloDISPARO);

        }

        if (BulletAviones[2] != null)
        {
            Rigidbody2D balaabaj;
            balaabaj = Instantiate(BulletAviones[2], Puntodisparoavion.transform.position, Quaternion.identity) as Rigidbody2D;
            balaabaj.velocity = new Vector2(velocidad, -AnguloDISPARO);
        }


        yield return null;
        // Each volley starts a fresh coroutine instead of looping, so firing goes on until Unity
        // stops this object's coroutines.
        StartCoroutine(METRALETA());








    }


}
