/*
 * Switches the UI between a main menu and a language menu. menuaidioma sets a static flag on
 * IDIOMAJUEGO, disables every Animator under the language menu, enables all eight language
 * buttons, then hides the main menu and shows the language menu; idiomaamenu only swaps the two
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

public class ACTIVARCANVASIDIOMA : MonoBehaviour
{
    public GameObject MenuPricipal;
    public GameObject MENUIDIOMA;
    public Button BUTTONESPAÑOL;
    public Button BUTTONFRANCES;
    public Button BUTTONPORTUGUES;
    public Button BUTTONINGLES;
    public Button BUTTONITALIANO;
    public Button BUTTONJAPONES;
    public Button BUTTONCHINO;
    public Button BUTTONALEMAN;

    private void Start()
    {

    }

    private void Update()
    {   
    }


    public void menuaidioma()
    {
        IDIOMAJUEGO.NoDESVANECER = true;
        // se desactiva todas las animaciones
        Animator[] animators = MENUIDIOMA.GetComponentsInChildren<Animator>();
        // The animators stay disabled after returning, because idiomaamenu never re-enables them.
        foreach (Animator anim in animators)
        {
            anim.enabled = false;
        }

    //se activan los botones

        BUTTONESPAÑOL.enabled = true;
        BUTTONALEMAN.enabled = true;
        BUTTONFRANCES.enabled = true;
        BUTTONJAPONES.enabled = true;
        BUTTONINGLES.enabled = true;
        BUTTONCHINO.enabled = true;
        BUTTONITALIANO.enabled = true;
        BUTTONPORTUGUES.enabled = true;
        MenuPricipal.SetActive(false);
        MENUIDIOMA.SetActive(true);
    }
    public void idiomaamenu()
    {
        // Returning leaves the buttons, animators and the IDIOMAJUEGO flag as menuaidioma set
        // them.
        MenuPricipal.SetActive(true);
        MENUIDIOMA.SetActive(false);
    }
}
