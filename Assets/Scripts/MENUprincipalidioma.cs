/*
 * Localises the main-menu texts. Every frame, Update takes the first IDIOMAJUEGO language static
 * equal to 1, in a fixed order, and writes that language's strings into seven Text labels; while
 * no flag is set, the labels are left untouched. A second path, started by INICIARCAMBIODETEXTOS,
 * steps one label through the chosen language's narration array, one entry every
 * tiempocambiodetexto seconds, for five entries.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class MENUprincipalidioma : MonoBehaviour
{
    public Text texto1;
    public Text texto2;
    public Text texto3;
    public Text texto4;
    public Text texto5;
    public Text texto6;
    public Text texto7;
    /// <summary>
    /// One array per language. cambiartextos reads indexes 0 to 4 on its first run, so each array
    /// it can reach needs at least five entries, or that step throws.
    /// </summary>
    public string[] Narracionespañol;
    public string[] narracionfrances;
    public string[] narracionportugues;
    public string[] narracioningles;
    public string[] narracionitaliano;
    public string[] narracionjapones;
    public string[] narracionchino;
    public string[] narracionaleman;
    /// <summary>
    /// Shared narration index, set to 0 only in Start and never reset afterwards.
    /// </summary>
    int n;
    public Text textoacambiar;
    /// <summary>
    /// Seconds each narration entry stays on screen before the next one is shown.
    /// </summary>
    [Range(0, 15)]
    public float tiempocambiodetexto=3;

    void Start()
    {
        n = 0;
    }
    // Update is called once per frame
    void Update()
    {
        // These labels are rewritten every frame, so while a flag is set, any other change to
        // texto1 through texto7 is lost on the next frame; textoacambiar is not touched here.
        if (IDIOMAJUEGO.españ_1 == 1)
        {
            texto1.text = "Play";
            texto2.text = "Play";
            texto3.text = "Exit";
            texto4.text = "Exit";
            texto5.text = "Entertainment games Studios 2017 Presenta:";
            texto6.text = "Cargando Por Favor espere ...";
            texto7.text = "Fullming Bird 2017 creado por marco vidal soto";

          
        }
        else if (IDIOMAJUEGO.franc_2 == 1)
        {


            texto1.text = "jouer";
            texto2.text = "jouer";
            texto3.text = "sortir";
            texto4.text = "sortir";
            texto5.text = "jeux de studio de divertissenment 2017:";
            texto6.text = "Chargement en cours s'il vous plaît attendre ...";
            texto7.text = "2017 Oiseau Fullming créé par marco vidal soto";

           

        }
        else if (IDIOMAJUEGO.portu_3 == 1)
        {

            texto1.text = "Jogar";
            texto2.text = "Jogar";
            texto3.text = "Sair";
            texto4.text = "Sair";
            texto5.text = "Entertainment games Studios 2017 Presentes:";
            texto6.text = "Carregar por favor espera ...";
            texto7.text = "2017 Pássaro Fullming criado por marco vidal soto";

        }
        else if (IDIOMAJUEGO.ingle_4 == 1)
        {
            
            texto1.text = "Play";
            texto2.text = "Play";
            texto3.text = "Exit";
            texto4.text = "Exit";
            texto5.text = "Entertainment games Studios 2017 Present:";
            texto6.text = "Loading Please Wait ...";
            texto7.text = "Fullming Bird 2017 created by marco vidal soto ";

            
        }
        else if (IDIOMAJUEGO.itali_5 == 1)
        {

            texto1.text = "Giocare";
            texto2.text = "Giocare";
            texto3.text = "Uscita";
            texto4.text = "Uscita";
            texto5.text = "2017 Games Studio intrattenimento regali:";
            texto6.text = "Attendere il caricamento si prega ...";
            texto7.text = "2017 Uccello Fullming creata da marco vidal soto";


        }
        else if (IDIOMAJUEGO.japo_6 == 1)
        {
           
            texto1.text = "遊びます";
            texto2.text = "遊びます";
            texto3.text = "出口";
            texto4.text = "出口";
            texto5.text = "2017ゲームエンターテイメントスタジオプレゼント :";
            texto6.text = "ロードが待っててください ...";
            texto7.text = "劇症";

           


        }
        else if (IDIOMAJUEGO.chin_7 == 1)
        {

          
            texto1.text = "玩";
            texto2.text = "玩";
            texto3.text = "出口";
            texto4.text = "出口";
            texto5.text = "年遊戲娛樂工作室禮物:";
            texto6.text = "加載請稍候 ...";
            texto7.text = "年暴發性";

        }
        else if (IDIOMAJUEGO.alem_8 == 1)
        {
            texto1.text = "spielen";
            texto2.text = "spielen";
            texto3.text = "Ausfahrt";
            texto4.text = "Ausfahrt";
            texto5.text = "2017 Spiele Unterhaltung Studio Geschenke:";
            texto6.text = "Laden, bitte warten ...";
            texto7.text = "2017 Vogel Fullming von marco vidal soto erstellt";

        }

    }
    /// <summary>
    /// Each call starts a separate chain. A call while one is still running gives two chains
    /// advancing the same n, so entries are skipped and the sequence ends sooner.
    /// </summary>
    public void INICIARCAMBIODETEXTOS()
    {
        StartCoroutine(cambiartextos());
    }
    /// <summary>
    /// Shows entry n of the chosen language, then starts a new copy of itself instead of looping.
    /// </summary>
    IEnumerator cambiartextos()
    {

        // If no flag is set yet, nothing is shown but n still advances, using up one of the five
        // steps.
        if (IDIOMAJUEGO.españ_1 == 1)
        {
           textoacambiar.text = Narracionespañol[n];

        }
        else if (IDIOMAJUEGO.franc_2 == 1)
        {
            textoacambiar.text = narracionfrances[n];


        }
        else if (IDIOMAJUEGO.portu_3 == 1)
        {
            textoacambiar.text = narracionportugues[n];



        }
        else if (IDIOMAJUEGO.ingle_4 == 1)
        {
            textoacambiar.text = narracioningles[n];


        }
        else if (IDIOMAJUEGO.itali_5 == 1)
        {
            textoacambiar.text = narracionitaliano[n];




        }
        else if (IDIOMAJUEGO.japo_6 == 1)
        {
            textoacambiar.text = narracionjapones[n];




        }
        else if (IDIOMAJUEGO.chin_7 == 1)
        {
            textoacambiar.text = narracionchino[n];


        }
        else if (IDIOMAJUEGO.alem_8 == 1)
        {
            textoacambiar.text =  narracionaleman[n];


        }
        
        // Trace: the first call shows entry 0 and leaves n = 1; the restarts show entries 1, 2, 3
        // and 4. After entry 4, n = 5 fails the check below and the chain stops. With the default
        // 3 s, entries appear about 0, 3, 6, 9 and 12 s after the call.
        n++;
        yield return new WaitForSeconds(tiempocambiodetexto);
        // Adds one frame to each step's delay.
        yield return null;
        // n only grows, so a later call starts at n = 5, shows that entry once (or throws if the
        // array is shorter) and stops.
        if (n >= 0 && n <= 4)
        {
            StartCoroutine(cambiartextos());
        }
        
    }
}
