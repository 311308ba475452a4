/*
 * Keeps the player's language choice. Each button handler stores a one-hot set of eight language
 * flags plus a confirmation flag in PlayerPrefs, and Update copies the saved values into static
 * fields that other scripts read. At start, a confirmed choice skips the language canvas and shows
 * the initial loading object; without one, Update keeps the language canvas up. After a choice,
 * AnimacionDesvanecer waits, enables the canvas's animators and hides the black background; on a
 * first run it also tells the scene processor to begin. The static canvasfueactivo decides whether
 * a choice returns straight to the main canvas or takes that start-up path.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class IDIOMAJUEGO : MonoBehaviour {
    /// <summary>
    /// Working copies of the saved flags; each handler below sets exactly one of these eight to 1,
    /// the rest to 0, and confirmacion to 1 before writing them all.
    /// </summary>
    public int español;
    public int frances;
    public int portugues;
    public int ingles;
    public int italiano;
    public int japones;
    public int chino;
    public int aleman;
    public int confirmacion;
    public Button BUTTONESPAÑOL;
	public Button BUTTONFRANCES;
	public Button BUTTONPORTUGUES;
	public Button BUTTONINGLES;
	public Button BUTTONITALIANO;
	public Button BUTTONJAPONES;
	public Button BUTTONCHINO;
	public Button BUTTONALEMAN;
	/// <summary>
	/// Receives the "EMPEZAR" message at the end of the fade, and only when the main canvas had not
	/// been active.
	/// </summary>
	public Transform procesadordeescenas;
    public GameObject canvasprincipal;
    public GameObject CANVASIDIOMA;
    /// <summary>
    /// Shown instead of the language canvas when Start finds a confirmed choice, and again after
    /// the first-run fade.
    /// </summary>
    public GameObject CARGAINICIAL;
    public GameObject lluvia;
    public GameObject FONDONEGRO;
    /// <summary>
    /// Static mirrors of the saved flags. They are refreshed every frame once "confirmacion." is 1;
    /// after a choice confir_9 and exactly one language flag are 1, and until then all stay 0.
    /// </summary>
    public static int españ_1;
    public static int franc_2;
    public static int portu_3;
    public static int ingle_4;
    public static int itali_5;
    public static int japo_6;
    public static int chin_7;
    public static int alem_8;
    public static int confir_9;
    /// <summary>
    /// Inspector switch: when set, Start wipes every PlayerPrefs key, not only the language ones,
    /// and Update stops refreshing the statics, so they keep whatever values they already had (0 on
    /// a fresh run).
    /// </summary>
    public bool borrar;
    /// <summary>
    /// Reset to false in Start; while true, a choice skips AnimacionDesvanecer, so this class
    /// touches neither the animators, FONDONEGRO nor the EMPEZAR message.
    /// </summary>
    public static bool NoDESVANECER;
    /// <summary>
    /// Latch that lets Update set canvasfueactivo only once, on the first frame canvasprincipal is
    /// active.
    /// </summary>
    private bool act;
    /// <summary>
    /// Seconds from the click until the language canvas's animators are enabled.
    /// </summary>
    [Range(0, 20)]
    public float tiempoesperadesvanecer=5;
    /// <summary>
    /// Further seconds before FONDONEGRO is hidden; with both defaults, that happens 5 + 3 = 8 s
    /// after the click.
    /// </summary>
    [Range(0, 20)]
    public float tiempesperapantallanegra=3;
    /// <summary>
    /// True once canvasprincipal has been active since the last Start. A later choice then swaps
    /// canvases at once instead of running the start-up hand-off.
    /// </summary>
    public static bool canvasfueactivo = false;
	void Start()
    {
        act = false;
        // Keeps the language canvas alive across scene loads, so the same object can be shown
        // again from the menu later.
        DontDestroyOnLoad(CANVASIDIOMA);
        canvasfueactivo = false;
        lluvia.SetActive(false);
        NoDESVANECER = false;
        BUTTONESPAÑOL.enabled = true;
        BUTTONALEMAN.enabled = true;
        BUTTONFRANCES.enabled = true;
        BUTTONJAPONES.enabled = true;
        BUTTONINGLES.enabled = true;
        BUTTONCHINO.enabled = true;
        BUTTONITALIANO.enabled = true;
        BUTTONPORTUGUES.enabled = true;

        // Animators under the language canvas stay off until AnimacionDesvanecer turns them on, so
        // their animation cannot run before a choice. Without arguments, GetComponentsInChildren
        // only finds components on active objects.
        var anim = CANVASIDIOMA.GetComponentsInChildren<Animator>();
        foreach (Animator ha in anim)
        {
            ha.enabled = false;
        }
        // DeleteAll clears every saved key of the application, so the next GetInt of
        // "confirmacion." returns 0 and the language canvas is shown again.
        if (borrar == true)
        {
            PlayerPrefs.DeleteAll();
        }
        if(borrar == false)
        {
            // A choice confirmed in an earlier run skips the language screen and goes straight to
            // the loading object.
            if(PlayerPrefs.GetInt("confirmacion.")==1)
            {
                CANVASIDIOMA.SetActive(false);
                CARGAINICIAL.SetActive(true);
            }
        }



    }

	// Update is called once per frame
	void Update () 
	{
        // Marks this object to survive scene loads; the call is repeated every frame rather than
        // made once.
        DontDestroyOnLoad(gameObject);
        // Records that the main canvas has been shown, which tells the handlers that later choices
        // come from the menu.
        if (act == false && canvasprincipal.activeInHierarchy == true)
        {
            canvasfueactivo = true;
            act = true;
        }
        // Unless borrar is set, the saved flags are read every frame. GetInt returns 0 for a
        // missing key, so before any choice the statics stay 0 and the branch below applies.
        if (borrar == false)
        {
            try
            {
                // Only a confirmed choice refreshes the statics, which is why all nine stay 0
                // until then.
                if (PlayerPrefs.GetInt("confirmacion.") == 1)
                {
                    españ_1 = PlayerPrefs.GetInt("español.");
                    franc_2 = PlayerPrefs.GetInt("frances.");
                    portu_3 = PlayerPrefs.GetInt("portugues.");
                    ingle_4 = PlayerPrefs.GetInt("ingles.");
                    itali_5 = PlayerPrefs.GetInt("italiano.");
                    japo_6 = PlayerPrefs.GetInt("japones.");
                    chin_7 = PlayerPrefs.GetInt("chino.");
                    alem_8 = PlayerPrefs.GetInt("aleman.");
                    confir_9 = PlayerPrefs.GetInt("confirmacion.");

                }
                // With no confirmed choice, this forces the language canvas on and the loading
                // object off on every frame, overriding anything else that hides them, and logs
                // each frame.
                if (PlayerPrefs.GetInt("confirmacion.") == 0)
                {
                    CANVASIDIOMA.SetActive(true);
                    CARGAINICIAL.SetActive(false);
                    Debug.Log("cargainicial true");
                }
            }
            catch (PlayerPrefsException)
            {

            }
        }

    }
    /// <summary>
    /// Handler for one language. It writes all nine keys so an earlier choice is cleared, not just
    /// the new flag set, then Save writes them to disk at once. The seven handlers below follow the
    /// same steps and differ only in which flag is 1.
    /// </summary>
    public void Español()
    {


        español = 1; frances = 0; portugues = 0; ingles = 0; italiano = 0; japones = 0; chino = 0; aleman = 0;
        confirmacion = 1;
        PlayerPrefs.SetInt("español.", español);
        PlayerPrefs.SetInt("frances.", frances);
        PlayerPrefs.SetInt("portugues.", portugues);
        PlayerPrefs.SetInt("ingles.", ingles);
        PlayerPrefs.SetInt("italiano.", italiano);
        PlayerPrefs.SetInt("japones.", japones);
        PlayerPrefs.SetInt("chino.", chino);
        PlayerPrefs.SetInt("aleman.", aleman);
        PlayerPrefs.SetInt("confirmacion.", confirmacion);
        PlayerPrefs.Save();
        // All eight buttons are disabled and only Start turns them back on, so a second click
        // cannot replay the sound or start a second fade.
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        // Uses the AudioSource on this object; if none exists, this throws after the choice has
        // already been saved.
        GetComponent<AudioSource>().Play();
        // StartCoroutine runs AnimacionDesvanecer up to its first wait before returning, so its
        // Animator list is taken while CANVASIDIOMA is still active, even though the next lines
        // may hide it.
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
		// When the main canvas had been shown, the choice came from the menu and the canvases swap
		// at once. On a first run canvasfueactivo is false and the coroutine does the hand-off
		// instead; if NoDESVANECER is also true, nothing here hides CANVASIDIOMA.
		if(canvasfueactivo==true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}
        // Only this handler logs the folder where persistent data is stored.
        Debug.Log(Application.persistentDataPath);
    
    
    
    }
	/// <summary>
	/// Same steps as Español, with frances set to 1.
	/// </summary>
	public void Frances()
	{
		español = 0;frances = 1;portugues = 0;ingles = 0;italiano = 0;japones = 0;chino = 0;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}


	}
	/// <summary>
	/// Same steps as Español, with portugues set to 1.
	/// </summary>
	public void Portugues()
	{
		español = 0;frances = 0;portugues = 1;ingles = 0;italiano = 0;japones = 0;chino = 0;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}

	}
	/// <summary>
	/// Same steps as Español, with ingles set to 1.
	/// </summary>
	public void English()
	{
		español = 0;frances = 0;portugues = 0; ingles = 1;italiano = 0;japones = 0;chino = 0;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}

	}
	/// <summary>
	/// Same steps as Español, with italiano set to 1.
	/// </summary>
	public void Italian()
	{
		español = 0;frances = 0;portugues = 0; ingles = 0;italiano = 1;japones = 0;chino = 0;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}

	}
	/// <summary>
	/// Same steps as Español, with japones set to 1; unlike it, nothing is logged.
	/// </summary>
	public void JAPAN()
	{
		español = 0;frances = 0;portugues = 0; ingles = 0;italiano = 0;japones = 1;chino = 0;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}
	}
	/// <summary>
	/// Same steps as Español, with chino set to 1.
	/// </summary>
	public void china()
	{
		español = 0;frances = 0;portugues = 0; ingles = 0;italiano = 0;japones = 0;chino = 1;aleman = 0;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}

	}
	/// <summary>
	/// Same steps as Español, with aleman set to 1.
	/// </summary>
	public void Aleman()
	{
		español = 0;frances = 0;portugues = 0; ingles = 0;italiano = 0;japones = 0;chino = 0;aleman = 1;
		confirmacion = 1;
		PlayerPrefs.SetInt("español.",español);
		PlayerPrefs.SetInt("frances.",frances);
		PlayerPrefs.SetInt("portugues.",portugues);
		PlayerPrefs.SetInt("ingles.",ingles);
		PlayerPrefs.SetInt("italiano.",italiano);
		PlayerPrefs.SetInt("japones.",japones);
		PlayerPrefs.SetInt("chino.",chino);
		PlayerPrefs.SetInt("aleman.",aleman);
		PlayerPrefs.SetInt("confirmacion.",confirmacion);
		PlayerPrefs.Save();
        BUTTONESPAÑOL.enabled = false;
        BUTTONALEMAN.enabled = false;
        BUTTONFRANCES.enabled = false;
        BUTTONJAPONES.enabled = false;
        BUTTONINGLES.enabled = false;
        BUTTONCHINO.enabled = false;
        BUTTONITALIANO.enabled = false;
        BUTTONPORTUGUES.enabled = false;
        GetComponent<AudioSource>().Play();
        if (NoDESVANECER == false)
        {
            StartCoroutine(AnimacionDesvanecer());
        }
        if (canvasfueactivo == true)
		{
			CANVASIDIOMA.SetActive(false);
			canvasprincipal.SetActive(true);
		}
	}

    /// <summary>
    /// Two timed waits split the fade: first the animators are enabled, then the black background
    /// is removed and, on a first run, the scene processor is started.
    /// </summary>
    IEnumerator AnimacionDesvanecer()
    {
        // Collected before the first wait, while the canvas is still active, because the handler
        // may deactivate it right after starting this coroutine.
        var anima = CANVASIDIOMA.GetComponentsInChildren<Animator>();
        // With the defaults, the animators start 5 s after the click.
        yield return new WaitForSeconds(tiempoesperadesvanecer);

        foreach (Animator anim in anima)
        {
            anim.enabled = true;

        }
        yield return new WaitForSeconds(tiempesperapantallanegra);
        // FONDONEGRO is hidden on every run of the coroutine, whichever canvas path follows.
        FONDONEGRO.SetActive(false);
        // canvasfueactivo is read only now, after both waits, so if the main canvas became active
        // during them the start-up hand-off is skipped.
        if (canvasfueactivo == false)
        {
            // SendMessage calls a method named EMPEZAR on the components of that object; with the
            // default options, Unity reports an error if none has one.
            procesadordeescenas.SendMessage("EMPEZAR");
            CANVASIDIOMA.SetActive(false);
            CARGAINICIAL.SetActive(true);
        }
        // Only delays the coroutine's end by one frame; nothing follows it.
        yield return null;
        

    }
   

}
