/*
 * Starts an endless loop that spawns item at this object's position after random delays. In free
 * mode the loop starts only once the unlock_rayos PlayerPrefs key reads 1; otherwise it starts on
 * the first frame. Because Update runs every frame, the iniciado flags make each mode start its
 * loop at most once.
 */
using UnityEngine;
using System.Collections;

public class _DESBLOQUEAR_RAYOS : MonoBehaviour {

    bool UNLOCK_RAYOS;
    bool iniciarGratis;
    bool iniciadoGratis;
    bool iniciarPago;
    bool iniciadoPago;

    public GameObject item;
    public float tiempomax = 6f;
    public float tiempodespuesdespanear = 2f;

    // Use this for initialization
    void Start ()
    {
		
	}


    private void Update()
    {

        // Polled every frame, so an unlock saved during play starts spawning on the next frame.
        if (PlayerPrefs.GetInt("unlock_rayos") == 1)
        {
            UNLOCK_RAYOS = true;

            if (!iniciadoGratis)
            {
                iniciarGratis = true;
            }



        }

        //cuando esta comprado
        if (TIPODEAPLICACION_JUEGO.gratis && UNLOCK_RAYOS && iniciarGratis == true)
        {

            StartCoroutine(SPANEARBALLS());
            iniciarGratis = false;
            iniciadoGratis = true;


        }

        if (!(TIPODEAPLICACION_JUEGO.gratis))
        {

            if (!iniciadoPago)
            {
                iniciarPago = true;

            }

            if (iniciarPago == true)
            {
                StartCoroutine(SPANEARBALLS());
                iniciarPago = false;
                iniciadoPago = true;
            }
        }

    }

   




    IEnumerator SPANEARBALLS()
    {
        // A float range, so each delay falls between 0 and tiempomax seconds. With the default of
        // 6, the average wait is about 3 seconds.
        float rand = Random.Range(0f, tiempomax);    
        yield return new WaitForSeconds(rand);

        if (item != null)
        {
            Instantiate(item, transform.position, Quaternion.identity);

        }
  
        // Each cycle starts the next coroutine, so spawning continues with no exit condition.
        StartCoroutine(SPANEARBALLS());

             yield return null;
    }
}
