/*
 * Sets up a live run on Start and ends it when this object's trigger touches something tagged
 * EXPLOSIVOS, VEHICULOS or BALASAVION. A hit stops the background's scrolling and animation, sets
 * the static flags that stop the game timer and clear PAUSAOGAMEOVER.con1, marks the player dead,
 * and turns off the player's colliders and activarburbuja component. Start undoes every one of
 * these changes.
 */
using UnityEngine;

public class DESACTIVARCOMPO_JUGADOR : MonoBehaviour {

    /// <summary>
    /// Static, so other scripts can read it without a reference. Start resets it because static
    /// values outlive scene reloads.
    /// </summary>
    public static bool muerto = false;

   public GameObject player;
    public Animator Animfondo;
    public Background VELOCIDAD;
    public int tiempoparareiniciar = 3;

    // Use this for initialization
    void Start (){

        // 0.14 is the scroll speed restored at the start of each run. A hit sets it to 0.
        VELOCIDAD.speed = 0.14f;
        Animfondo.enabled = true;
        this.GetComponent<CircleCollider2D>().enabled = true;
        // GetComponents returns every CircleCollider2D on the player, so the loop below turns each
        // one back on.
        CircleCollider2D[] coll = player.GetComponents<CircleCollider2D>();
        player.GetComponent<activarburbuja>().enabled = true;
        foreach (CircleCollider2D col in coll)
            col.enabled = true;
        muerto = false;
        DIFICULTAD_JUEGO.PARARTIEMPO = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        CircleCollider2D[] coll = player.GetComponents<CircleCollider2D>();
        if (other.gameObject.tag == "EXPLOSIVOS")
        {
            Animfondo.enabled = false;

            VELOCIDAD.speed = 0;

            DIFICULTAD_JUEGO.PARARTIEMPO = true;
            PAUSAOGAMEOVER.con1 = false;

            muerto = true;
            // This collider is turned off only in free mode. Otherwise it stays on, so later
            // contacts can still trigger this method.
            if (TIPODEAPLICACION_JUEGO.gratis == true)
                this.GetComponent<CircleCollider2D>().enabled = false;
            player.GetComponent<activarburbuja>().enabled = false;
          
            foreach (CircleCollider2D col in coll)
                col.enabled = false;
        }
        if(other.gameObject.tag == "VEHICULOS")
        {
            Animfondo.enabled = false;

            VELOCIDAD.speed = 0;

            muerto = true;

            DIFICULTAD_JUEGO.PARARTIEMPO = true;
            PAUSAOGAMEOVER.con1 = false;

            if (TIPODEAPLICACION_JUEGO.gratis == true)
                this.GetComponent<CircleCollider2D>().enabled = false;
            player.GetComponent<activarburbuja>().enabled = false;

            foreach (CircleCollider2D col in coll)
                col.enabled = false;

            // Only a vehicle hit deactivates the whole player object.
            player.SetActive(false);
        }
        if(other.gameObject.tag == "BALASAVION")
        {
            Animfondo.enabled = false;

            VELOCIDAD.speed = 0;

            DIFICULTAD_JUEGO.PARARTIEMPO = true;
            PAUSAOGAMEOVER.con1 = false;

            muerto = true;
            if (TIPODEAPLICACION_JUEGO.gratis == true)
                this.GetComponent<CircleCollider2D>().enabled = false;
            player.GetComponent<activarburbuja>().enabled = false;

            foreach (CircleCollider2D col in coll)
                col.enabled = false;
        }
    }
}
