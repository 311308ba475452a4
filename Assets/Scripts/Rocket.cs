/*
 * Handles what happens when this projectile's 2D trigger touches something. It matches the other
 * object by prefab clone name or by tag, adds to the shared static Score.score, spawns explosion
 * and score-popup prefabs, and destroys the hit object. Hits on objects tagged Enemigo or
 * Enemigofinal are handled after that chain by separate checks. Those checks also lower static
 * counters on other classes and can drop an item from the vida array. Scene objects named
 * audioexplosion and instanciarexplosion must exist, because they are looked up by name on every
 * trigger and used without null checks in the enemy branches.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {
    public GameObject explosion;
    public GameObject explosion0;
    /// <summary>
    /// Item prefabs dropped on enemy hits. The index is picked uniformly over the whole array, and
    /// in free mode indices 3, 4, 9 and 12 are never dropped on Enemigo hits.
    /// </summary>
    public GameObject[] vida;
    /// <summary>
    /// Counts this instance's Enemigo hits. Its parity decides whether an item drops, so drops
    /// happen on the 2nd, 4th, 6th hit and so on.
    /// </summary>
    int contad;
    int contador1;

    public GameObject explosionespecialenemigo;

    
    AudioSource Audioexplosion;

    public GameObject ESpecialEnemyfinal;//lo dejamos aqui para que el enemigo al morir destruya a las  especiales del final

    public GameObject UI_PONTI30;

    /// <summary>
    /// Bounds for the random score on enemy hits. Random.Range with ints excludes the maximum, so
    /// the defaults give 1 to 39 points.
    /// </summary>
    public int ramdonscorenemiMIN = 1;
    public int ramdonscorenemiMAX = 40;

    // Use this for initialization
    void Start() {
        contador1 = 0;
    }

    void OnExplode()
    {
        // A random spin around Z keeps repeated explosions from looking identical. The explosion
        // prefab is optional and is skipped when unassigned.
        Quaternion randomRotation = Quaternion.Euler(0f, 0f, Random.Range(0f, 360f));
        if (explosion != null)
        {
            Instantiate(explosion, transform.position, randomRotation);
        }

    }

    void ExplotarEnemigo()
    {
        if (explosionespecialenemigo != null)
        {
            Quaternion randomRotation = Quaternion.Euler(0f, 0f, Random.Range(0f, 360f));
            Instantiate(explosionespecialenemigo, transform.position, randomRotation);
        }

    }
     
    // Update is called once per frame
    void Update() {
        
    }


    /// <summary>
    /// The first if/else chain is exclusive, so one object matches at most one of its branches. The
    /// Enemigo and Enemigofinal checks after it run independently of that chain.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Looked up again on every trigger, and the enemy branches call Play on it without a null
        // check.
        Audioexplosion = GameObject.Find("audioexplosion").GetComponent<AudioSource>();

        GameObject spamcarros = GameObject.Find("spamcarros");
        GameObject spamMisiles = GameObject.Find("spamMisiles");
        GameObject spampickup = GameObject.Find("spampickup");
        GameObject spambombas = GameObject.Find("spambombas");
        GameObject instanciarexplosion = GameObject.Find("instanciarexplosion");
        //para elimnar los helis al tocar con el misil

        if (other.gameObject.name == "AVION(Clone)")
        {
            // Flat 30 points. The GLOBO branches further down award nothing, and only some
            // branches spawn the UI_PONTI30 popup.
            Score.score += 30;
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }

            OnExplode();
            Destroy(other.gameObject);




    
        }// para eliminar a los pajaros al tocar con los misiles
        else if (other.gameObject.tag == "VEHICULOS")
        {
            Score.score += 30;

            OnExplode();
            Destroy(other.gameObject);
        } //para eliminar los globos

        else if (other.gameObject.name == "GLOBO(Clone)")
        {

            OnExplode();
            Destroy(other.gameObject);

        } 
        else if (other.gameObject.name == "GLOBO1(Clone)")
        {
            OnExplode();
            Destroy(other.gameObject);

        }
        else if (other.gameObject.name == "GLOBO2(Clone)")
        {
            OnExplode();
            Destroy(other.gameObject);

        }
        else if (other.gameObject.name == "GLOBO3(Clone)")
        {
 
            OnExplode();
            Destroy(other.gameObject);

        }
        else if (other.gameObject.name == "tubo(Clone)")
        {
            Score.score += 30;

            OnExplode();
            Destroy(other.gameObject);

        }
        else if (other.gameObject.name == "AEROPLANO(Clone)")
        {
            Score.score += 30;

            OnExplode();
            Destroy(other.gameObject);
        }
       
       

        //para eliminar a los pokemon con los proyectiles//
        else if (other.gameObject.name == "electricidad(Clone)")
        {
            Score.score += 30;

            OnExplode();
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }
            // This second effect has no random rotation and no null check, so explosion0 must be
            // assigned.
            Instantiate(explosion0, transform.position, Quaternion.identity);


            Destroy(other.gameObject);

        }

        //para eliminar a los pokemon con los proyectiles//
        else if (other.gameObject.name == "especialelectricidad(Clone)")
        {
            Score.score += 30;
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }
            // This branch plays the shared explosion sound instead of calling OnExplode.
            Audioexplosion.Play();
            Instantiate(explosion0, transform.position, Quaternion.identity);


            Destroy(other.gameObject);
        }
           else if (other.gameObject.name == "CABALLO(Clone)")
        {
            Score.score += 30;

            OnExplode();
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }

            Destroy(other.gameObject);
        }
        //para eliminar a los pokemon con los proyectiles//
          else if (other.gameObject.name == "LLAMA(Clone)")
        {
            Score.score += 30;
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }

            OnExplode();

            Destroy(other.gameObject);
    }

    else if (other.gameObject.tag == "BALASAVION")
        {
            Score.score += 30;
            if (UI_PONTI30 != null)
            {
                Instantiate(UI_PONTI30, transform.position, Quaternion.identity);

            }

            OnExplode();

            Destroy(other.gameObject);
        }


    if (other.gameObject.tag == "Enemigo")
    {


        ExplotarEnemigo();
        int ramdons1 = Random.Range(ramdonscorenemiMIN, ramdonscorenemiMAX);
        Score.score += ramdons1;
        contad++;
        // An even count, meaning every second Enemigo hit, leads to the item drop below.
        int resto = contad % 2;
        Audioexplosion.GetComponent<AudioSource>().Play();
        // Each hit removes 100 from the static HEALTHENEMY.vida counter.
        HEALTHENEMY.vida -= 100;

        // Effects and drops appear at the instanciarexplosion object's position, not at the
        // projectile.
        Instantiate(explosion0, instanciarexplosion.transform.position, Quaternion.identity);
        int numeroramdon = Random.Range(0, vida.Length);

        if (resto == 0)

        {
            if (!TIPODEAPLICACION_JUEGO.gratis)
            {
                Instantiate(vida[numeroramdon], instanciarexplosion.transform.position, Quaternion.identity);

            }
            if (TIPODEAPLICACION_JUEGO.gratis)
            {
                // In free mode, indices 3, 4, 9 and 12 fall into empty cases. For example, a roll
                // of 9 drops nothing even on an even hit.
                switch (numeroramdon)
                {
                    case 3:

                        break;
                    case 4:

                        break;
                    case 9:

                        break;
                    case 12:

                        break;
                    default:
                        Instantiate(vida[numeroramdon], instanciarexplosion.transform.position, Quaternion.identity);

                        break;

                }
            }

        }
    }

    if (other.gameObject.tag == "Enemigofinal")
    {





        ExplotarEnemigo();
        int ramdons2 = Random.Range(ramdonscorenemiMIN, ramdonscorenemiMAX);
        Score.score += ramdons2;
        contador1++;
        int resto1 = contador1 % 2;

        Audioexplosion.GetComponent<AudioSource>().Play();



        // Each final-enemy hit removes 2500 from the static VIDAMOSTROFINAL.VidaMostroFinal
        // counter.
        VIDAMOSTROFINAL.VidaMostroFinal -= 2500;


        Instantiate(explosion0, instanciarexplosion.transform.position, Quaternion.identity);

        // Spawned at the projectile's own position, without a null check.
        Instantiate(ESpecialEnemyfinal, transform.position, Quaternion.identity);

        int numeroramdon = Random.Range(0, vida.Length);
        // Unlike Enemigo hits, every Enemigofinal hit drops an item in either mode.
        Instantiate(vida[numeroramdon], instanciarexplosion.transform.position, Quaternion.identity);

    }
}

}
