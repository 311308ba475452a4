/*
 * Handles the revival menu and buying extra lives with saved coins. RESURECCION undoes the stopped
 * state across shared objects and statics, spends one life and starts a blinking coroutine.
 * _ITEM_COINS picks which purchase panel to show from the stored coin total, and
 * COMPRAR_VIDA_X_1_CON_COINS then turns coins into a life. The static COINS and LIFES.vidasjuego
 * are written back to PlayerPrefs right after they change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RESURRECION : MonoBehaviour
{

    public GameObject PLAYER;
    public int copiadecoins;
    public GameObject butonrecisitar;
    public GameObject MENURESURECCION;
    public GameObject ACTIVARBURBU;
    public CircleCollider2D colisionadorpajaro;
    public static int COINS = 0;
    public Animator ANIMFONDO;
    public Background VELOCIDAD;
    public GameObject TOUCHDISAPRAR;
    [Range(0f, 20f)]
    public float tiempitodespabilaspriterender = 5f;
    public GameObject SHOP;
    public GameObject UI_COMPRARCON_CON_COINS;
    public GameObject UI_INSUFICIENTE_COINS;
    public GameObject MENU_COMPRA_SATISFACTORIA;
    public GameObject BUTTON_PAUSA;

    public int numerodeciclos = 10;
    void Awake()
    {
        // COINS is loaded once per scene from the stored value; later spending works on this
        // static copy and saves it back.
        COINS = PlayerPrefs.GetInt("COINS");
    }

    // Update is called once per frame
    void Update()
    {

        // Copies the static into an instance field every frame; this is the only place
        // copiadecoins is written.
        copiadecoins = COINS;
    }

    public void RESURECCION()
    {
        

        this.GetComponent<AudioSource>().Play();
        ACTIVARBURBU.SetActive(true);
        StartCoroutine(ESPABILARPLAYER());
        StartCoroutine(spabilarspriterender());
        BUTTON_PAUSA.SetActive(true);
        ANIMFONDO.enabled = true;
        DIFICULTAD_JUEGO.PARARTIEMPO = false;
        VELOCIDAD.speed = 0.14f;
        TOUCHDISAPRAR.SetActive(true);
        contador_regresivo_resureccion.tiempoesperatexto = 10f;
        colisionadorpajaro.enabled = true;
        PLAYER.GetComponent<MOVERTOUCH>().enabled = true;
        PAUSAOGAMEOVER.detene = false;
        MENURESURECCION.SetActive(false);
        PLAYER.SetActive(true);
        PLAYER.GetComponent<activarburbuja>().enabled = true;
        // Lives are stored under the key vidasx3, the same key the purchase method writes; nothing
        // here checks the count before subtracting.
        LIFES.vidasjuego -= 1;
        PlayerPrefs.SetInt("vidasx3", LIFES.vidasjuego);
        PlayerPrefs.Save();

    }

    public void _ITEM_COINS()
    {
        //Tipo de dinero que se cobra para la resurreccion segun sea prueba gratuita la app o de pago

        if (TIPODEAPLICACION_JUEGO.gratis)
        {
            // More than 1499 means at least 1500, the price charged in free mode; paid mode uses
            // 100.
            if (PlayerPrefs.GetInt("COINS") > 1499)
            {
                SHOP.SetActive(false);
                UI_COMPRARCON_CON_COINS.SetActive(true);
                UI_INSUFICIENTE_COINS.SetActive(false);
            }
            else
            {
                UI_COMPRARCON_CON_COINS.SetActive(false);
                UI_INSUFICIENTE_COINS.SetActive(true);
            }

        }
        else
        {
            if (PlayerPrefs.GetInt("COINS") > 99)
            {
                SHOP.SetActive(false);
                UI_COMPRARCON_CON_COINS.SetActive(true);
                UI_INSUFICIENTE_COINS.SetActive(false);
            }
            else
            {
                UI_COMPRARCON_CON_COINS.SetActive(false);
                UI_INSUFICIENTE_COINS.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Does not check the balance itself, so it depends on _ITEM_COINS showing this panel only when
    /// enough coins are stored. Example in free mode: 1600 coins becomes 100 and lives go up by
    /// one.
    /// </summary>
    public void COMPRAR_VIDA_X_1_CON_COINS()
    {
        //Tipo de dinero que se cobra para la resurreccion segun sea prueba gratuita la app o de pago

        if (TIPODEAPLICACION_JUEGO.gratis)
        {
          
            LIFES.vidasjuego += 1;
            PlayerPrefs.SetInt("vidasx3", LIFES.vidasjuego);
            PlayerPrefs.Save();
            COINS -= 1500;
            PlayerPrefs.SetInt("COINS", COINS);
            PlayerPrefs.Save();
            UI_COMPRARCON_CON_COINS.SetActive(false);
            MENU_COMPRA_SATISFACTORIA.SetActive(true);

        }
        else
        {
            LIFES.vidasjuego += 1;
            PlayerPrefs.SetInt("vidasx3", LIFES.vidasjuego);
            PlayerPrefs.Save();
            COINS -= 100;
            PlayerPrefs.SetInt("COINS", COINS);
            PlayerPrefs.Save();
            UI_COMPRARCON_CON_COINS.SetActive(false);
            MENU_COMPRA_SATISFACTORIA.SetActive(true);
        }
        
    }

    public void CERRA_MENUINSUFUCIENTE_COINS()
    {
        UI_INSUFICIENTE_COINS.SetActive(false);
        SHOP.SetActive(true);
    }




    IEnumerator ESPABILARPLAYER()
    {
        // Enables every CircleCollider2D on the player, not only the one referenced by
        // colisionadorpajaro.
        CircleCollider2D[] componente = PLAYER.GetComponents<CircleCollider2D>();
        foreach (CircleCollider2D c in componente)
        {
            c.enabled = true;
        }
        yield return null;
    }

    IEnumerator spabilarspriterender()
    {
        int a = 0;
        // Each cycle shows the sprite, then hides it, for tiempitodespabilaspriterender seconds
        // each, so the defaults of 10 cycles and 5 s make the blinking last 100 s.
        while (a < numerodeciclos)
        {
           
            PLAYER.GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(tiempitodespabilaspriterender);
            PLAYER.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(tiempitodespabilaspriterender);

            a++;
        }
        // The sprite is left visible and the bubble removed only once blinking ends.
        PLAYER.GetComponent<SpriteRenderer>().enabled = true;
        ACTIVARBURBU.SetActive(false);
        yield return null;
    }
}
