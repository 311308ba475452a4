using UnityEngine;

/// <summary>
/// Raises difficulty in stages as unpaused play time grows.
/// </summary>
public class DIFICULTAD_JUEGO : MonoBehaviour
{


    public float tiempo;

    /// <summary>
    /// Needs at least four entries; Start and Update index 0 to 3.
    /// </summary>
    public GameObject[] DificultadesSPam;
    public GameObject activadordificultad;
   
    private bool acti;
    private bool acti1;
    public static bool vivo = false;

    /// <summary>
    /// Static and never reset here, so its value carries over from the previous scene.
    /// </summary>
    public static bool PARARTIEMPO;
    float tiemp;
    [Range(0f, 20f)]
    public float  tiempotexto = 5f;
    void Start()
    {



        DificultadesSPam[0].SetActive(false);//aviones normal
        DificultadesSPam[1].SetActive(false);//aviones normal
        DificultadesSPam[2].SetActive(false);//aviones normal y 1 misil mostro 1
        DificultadesSPam[3].SetActive(false);//aviones normal y 2 misil mostro 1 + 1 misil mostro 3
        activadordificultad.SetActive(false);
        tiempo = 0f;
        // vivo is static, so it is cleared for each new scene.
        vivo = false;

    }

    void Update()
    {

        // Time counts only while not paused.
        if (!PARARTIEMPO)
        {
            tiempo += Time.deltaTime;
        }
      
        // Times are seconds of play: 600 is 10 minutes, 2400 is 40. Stages never turn off again,
        // and SetActive runs every frame once a threshold is passed.
        if (tiempo > 600f)//600f
        {


           DificultadesSPam[0].SetActive(true);///aviones normal


        }
        if (tiempo > 1200f)//1200f
        {

             DificultadesSPam[1].SetActive(true);///aviones normal

        }
        if (tiempo > 1800f)//1800f
        {
           
             DificultadesSPam[2].SetActive(true);///aviones normal y 1 misil mostro 1


        }
        if (tiempo > 2400f)//2400f
        {

            DificultadesSPam[3].SetActive(true);///aviones normal y 2 misil mostro 1 + 1 misil mostro 3
            

        }


        if (tiempo > 3200f && !vivo)
        {

            // acti stays true after the first activation, so the activator is switched on only
            // once per scene, even if it is later hidden.
            if (!acti)
            {
                acti1 = true;


            }
            if (acti1)       // se puede habilitar y deshabilitar y cambiar la visibilidad del objeto
            {
                activadordificultad.SetActive(true);
                acti = true;
                acti1 = false;

            }

        }

    }



}
