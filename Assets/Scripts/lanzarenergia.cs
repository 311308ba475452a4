/*
 * Launches a randomly chosen energy-ball prefab from a firing point on request, unless a
 * spectator, game-over or pause object is active. It keeps a shared static ball counter and plays
 * a second sound after a delay. Update only sets the scale of five prefab entries every frame.
 */
using System.Collections;
using UnityEngine;

public class LANZARENERGIA : MonoBehaviour
{

    public GameObject[] BOLASDEENERGIA;
    [Range(0f, 10f)]
    public float tiemposonalenergiafinal = 2f;
    public AudioSource audioenergiafinal;
    [Range(0f, 20f)]
    public float velocidad = 5f;
    public GameObject Disparar;


    private Rigidbody2D bolaenergia;
    public static int NumBolasEnergia = 0;
    public GameObject Player;
    public GameObject espectador;

    public GameObject gameover;
    Transform rota;
    public GameObject PAUSE;
    private Rigidbody2D bola1;
    private Rigidbody2D bola2;
    private Rigidbody2D bola3;
    private Rigidbody2D bola4;
    private Rigidbody2D bola5;
    private int azarbolas;

    [Range(0f, 15f)]
    public float tiempolanzarpoder = 2f;
    public AudioSource sonidobolasdeenergia;

    void Start()
    {
        // Static, so it is shared by all instances and restarts at 0 on each scene start.
        NumBolasEnergia = 0;
    }

    // Update is called once per frame
    void Update()
    {


        rota = Player.transform;





        // Whichever way the player faces, entries 0 to 4 get scale (1, 1, 1), so the array needs
        // at least five entries.
        if (rota.localScale.x > 0f)
        {
            BOLASDEENERGIA[0].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[1].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[2].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[3].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[4].transform.localScale = new Vector3(+1, 1, 1);


        }
        else
        {
            BOLASDEENERGIA[0].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[1].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[2].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[3].transform.localScale = new Vector3(+1, 1, 1);
            BOLASDEENERGIA[4].transform.localScale = new Vector3(+1, 1, 1);

        }









    }





    public void LANZARBOLASENERGIA()
    {
        // Integer Random.Range excludes the upper bound, so with five entries the index is 0 to 4;
        // it is drawn even when nothing launches.
        azarbolas = Random.Range(0, BOLASDEENERGIA.Length);
        if (!espectador.activeInHierarchy && !gameover.activeInHierarchy && !PAUSE.activeInHierarchy)

        {
            // No lower bound is checked, so repeated launches take the counter below zero.
            NumBolasEnergia -= 1;
            sonidobolasdeenergia.Play();

            bolaenergia = Instantiate((Object)BOLASDEENERGIA[azarbolas], Disparar.transform.position, Quaternion.identity) as Rigidbody2D;
            StartCoroutine(sonidoenergiafinal());

        }

    }


    IEnumerator sonidoenergiafinal()
    {

        // With the default 2 s, this sound plays two seconds after the launch sound.
        yield return new WaitForSeconds(tiemposonalenergiafinal);
        audioenergiafinal.Play();
        yield return null;

    }

}
