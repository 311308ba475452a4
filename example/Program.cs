// The example does the Unity host's part: it builds the scenes in code as the editor's scene files
// would (objects named as the scripts Find them, public fields wired), then drives frames and input.
// Usage: dotnet run --project example [language handler, e.g. English or Frances] [PlayerPrefs folder]
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main loads the menu scene, picks a language by calling the chooser's handler through reflection,
/// then loads the first level and drives it with scripted input while printing the HUD texts.
/// </summary>
static class Program
{
    /// <summary>
    /// The builders set these fields each time they build a scene, and Main reads them afterwards,
    /// so they always point at objects of the scene built last. After the level loads, chooser and
    /// menuTexts refer to menu objects that were destroyed.
    /// </summary>
    static IDIOMAJUEGO chooser;
    static Text[] menuTexts;
    static Text scoreText, shieldText, livesText;
    static GameObject gameOver, bird;
    static CONTINUAR restart;

    /// <summary>
    /// Returns 2 when the argument names no usable handler and 0 after the run. Each phase depends
    /// on the previous one through PlayerPrefs and the static fields.
    /// </summary>
    static int Main(string[] args)
    {
        string language = args.Length > 0 ? args[0] : "English";
        // Engine.Reset reads PlayerPrefs from this folder, so values saved by an earlier run are
        // seen by this one.
        string prefs = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".flapybird");
        // The lookup is by exact, case-sensitive method name among public instance methods.
        // "English" works only if IDIOMAJUEGO has a method with exactly that name, and it must
        // take no parameters because Invoke is passed null arguments.
        MethodInfo handler = typeof(IDIOMAJUEGO).GetMethod(language, BindingFlags.Public | BindingFlags.Instance);
        if (handler == null || handler.GetParameters().Length != 0)
        {
            Console.WriteLine("No language button calls " + language);
            return 2;
        }

        // Registration order gives the scene indexes: menu 0, the first level 1, and mundo2 2.
        // Application.LoadLevel(int) and loadedLevel go by these indexes. Both levels share one
        // builder.
        Engine.Reset(prefs);
        Engine.RegisterScene("menu", BuildMenu);
        Engine.RegisterScene("flapy bird", BuildLevel);
        Engine.RegisterScene("flapy bird mundo2", BuildLevel);

        // LoadScene builds the menu at once and wakes its active objects. The Step runs Start and
        // the first Update, so the chooser has decided whether its canvas shows before it is
        // tested.
        Engine.LoadScene("menu");
        Engine.Step();
        // When the canvas is inactive after that first frame, the run takes it that a language was
        // already chosen. It then steps one more frame and clicks nothing.
        if (chooser.CANVASIDIOMA.activeSelf)
        {
            Console.WriteLine("Language chooser shows; clicking " + language);
            handler.Invoke(chooser, null);
            // Waits for both of the chooser's delays plus a 0.1 s margin, in 0.02 s frames. For
            // example, delays of 1 and 2 give 3.1 s, which is 155 frames.
            Engine.Run(chooser.tiempoesperadesvanecer + chooser.tiempesperapantallanegra + 0.1f);
            Console.WriteLine("Fade over; loading screen shows: " + chooser.CARGAINICIAL.activeSelf);
        }
        else
        {
            Console.WriteLine("Language already chosen; chooser hidden, loading screen shows: " + chooser.CARGAINICIAL.activeSelf);
            Engine.Step();
        }
        Console.WriteLine("Menu texts:");
        foreach (Text text in menuTexts) Console.WriteLine("  " + text.text);

        // Loading the level destroys every menu root object, then BuildLevel rebinds scoreText,
        // bird and the other HUD fields.
        Engine.LoadScene("flapy bird");
        // Runs up to 30 simulated seconds, one Run(1f) of 50 frames each, and stops early once a
        // script calls Application.Quit.
        for (int second = 1; second <= 30 && !Engine.QuitRequested; second++)
        {
            // An axis keeps its value until it is set again. It is therefore written every second:
            // 0.1 during the first second and 0 after that.
            Engine.SetAxis("Horizontal", second == 1 ? 0.1f : 0f);
            // PressButton counts only for the next frame, so Fire1 is down in the first frame of
            // the third second alone.
            if (second == 3) Engine.PressButton("Fire1");
            Engine.Run(1f);
            Console.WriteLine(second + "s  " + scoreText.text + "  shield " + shieldText.text + "  " + livesText.text
                + (gameOver.activeSelf ? "  GAME OVER" : "") + (bird.activeSelf ? "" : "  (bird hit)"));
        }
        Console.WriteLine("Game over shows: " + gameOver.activeSelf);

        Console.WriteLine("Pressing restart");
        // Calls the restart handler directly, as a button would. A scene load it requests only
        // happens at the end of a frame, so the 0.1 s run (five frames) lets a rebuilt scene reach
        // Start before the score text is read.
        restart.REINICIARNIVEL();
        Engine.Run(0.1f);
        Console.WriteLine("After restart: " + scoreText.text);
        return 0;
    }

    /// <summary>
    /// An object made with active false stays inactive, so Engine skips its Awake and Start until
    /// something activates it.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    static AudioSource Sound(string name) { return Make(name).AddComponent<AudioSource>(); }

    static Text Label(string name, Transform parent) { return Make(name, parent).AddComponent<Text>(); }

    /// <summary>
    /// The object names match what the scripts look up. Only active objects are woken once the
    /// builder returns.
    /// </summary>
    static void BuildMenu()
    {
        GameObject idioma = Make("IDIOMA");
        idioma.AddComponent<AudioSource>();
        chooser = idioma.AddComponent<IDIOMAJUEGO>();
        chooser.CANVASIDIOMA = Make("CANVASIDIOMA");
        Button[] buttons = new Button[8];
        // The order of these names must match the field assignments below: index 0 becomes
        // BUTTONESPAÑOL, index 7 becomes BUTTONALEMAN.
        string[] names = { "ESPAÑOL", "FRANCES", "PORTUGUES", "INGLES", "ITALIANO", "JAPONES", "CHINO", "ALEMAN" };
        for (int i = 0; i < 8; i++)
        {
            GameObject button = Make("BUTTON" + names[i], chooser.CANVASIDIOMA.transform);
            buttons[i] = button.AddComponent<Button>();
            button.AddComponent<Animator>();
        }
        chooser.BUTTONESPAÑOL = buttons[0]; chooser.BUTTONFRANCES = buttons[1]; chooser.BUTTONPORTUGUES = buttons[2];
        chooser.BUTTONINGLES = buttons[3]; chooser.BUTTONITALIANO = buttons[4]; chooser.BUTTONJAPONES = buttons[5];
        chooser.BUTTONCHINO = buttons[6]; chooser.BUTTONALEMAN = buttons[7];
        // These two start inactive, so only the chooser's own code decides when the main canvas
        // and the loading screen appear.
        chooser.canvasprincipal = Make("canvasprincipal", idioma.transform, false);
        chooser.CARGAINICIAL = Make("CARGAINICIAL", idioma.transform, false);
        chooser.lluvia = Make("lluvia", idioma.transform);
        chooser.FONDONEGRO = Make("FONDONEGRO", idioma.transform);
        chooser.procesadordeescenas = Make("procesadordeescenas").transform;

        MENUprincipalidioma menu = Make("MENU").AddComponent<MENUprincipalidioma>();
        menuTexts = new Text[7];
        for (int i = 0; i < 7; i++) menuTexts[i] = Label("texto" + (i + 1), menu.transform);
        menu.texto1 = menuTexts[0]; menu.texto2 = menuTexts[1]; menu.texto3 = menuTexts[2]; menu.texto4 = menuTexts[3];
        menu.texto5 = menuTexts[4]; menu.texto6 = menuTexts[5]; menu.texto7 = menuTexts[6];
    }

    /// <summary>
    /// Engine.Prefab objects are never updated or hit; they are only copied. Instantiate copies the
    /// velocity and radius set here into each clone.
    /// </summary>
    static GameObject Prefab(string name, Vector2 velocity, float radius)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<Rigidbody2D>().velocity = velocity;
        prefab.AddComponent<CircleCollider2D>().radius = radius;
        return prefab;
    }

    static void BuildLevel()
    {
        Make("Main Camera").AddComponent<AudioSource>();
        Make("TEMBLAR CAMARA").AddComponent<TEMBLARCAMARA>();
        foreach (string name in new[] { "audioexplosion", "SONIDOLLEGADAMOSTROS", "SONIDOBURBUJARAYO", "SONIDOBURBUJAFUEGO", "SONIDOBURBUJAFUEGO1", "SONIDOBURBUJAJAULA", "sonarquitarburbuja" })
            Sound(name);
        Make("crearenemigo");
        // A one-sample clip is enough for AudioSource.Play to report isPlaying. A clip with zero
        // samples never plays.
        AudioClip sound = AudioClip.Create("sonido", 1, 1, 44100, false);

        GameObject fondo = Make("fondo");
        fondo.AddComponent<SpriteRenderer>();
        Animator fondoAnimator = fondo.AddComponent<Animator>();
        Background background = fondo.AddComponent<Background>();

        GameObject explosion = Engine.Prefab("explosion");
        // Instantiate on the rocket's Rigidbody2D returns the matching component of the copy, so
        // Gun gets a fresh body each time.
        GameObject rocket = Prefab("misil", Vector2.zero, 0.3f);
        Rocket hit = rocket.AddComponent<Rocket>();
        hit.explosion = explosion;
        hit.vida = new GameObject[0];
        // A velocity of -5 moves a clone 0.1 units left on each 0.02 s physics step.
        GameObject plane = Prefab("AVION", new Vector2(-5, 0), 0.5f);
        plane.tag = "VEHICULOS";
        GameObject bubble = Prefab("vida", new Vector2(-5, 0), 0.5f);

        // bird is the player, and Main prints "(bird hit)" once this object is inactive.
        GameObject player = bird = Make("player");
        player.tag = "Player";
        player.AddComponent<AudioSource>();
        player.AddComponent<CircleCollider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        // A disabled script gets neither Start nor Update, so only volar drives the player.
        player.AddComponent<MOVERTOUCH>().enabled = false;
        volar flight = player.AddComponent<volar>();
        flight.pajaro = player;
        flight.sonidopagaro = sound;
        flight.disparador = Make("disparador", player.transform);
        // The shooting point sits 0.8 units ahead of the player on local x and moves with it as a
        // child.
        flight.disparador.transform.localPosition = new Vector3(0.8f, 0, 0);
        flight.Girarmisil = Make("Girarmisil", player.transform);
        flight.disparador.AddComponent<AudioSource>();
        Gun gun = flight.disparador.AddComponent<Gun>();
        gun.player = player;
        gun.rocket = new[] { rocket.GetComponent<Rigidbody2D>() };

        GameObject hud = Make("HUD");
        scoreText = Label("score", hud.transform);
        scoreText.gameObject.AddComponent<Score>();
        shieldText = Label("tiempo", hud.transform);
        shieldText.gameObject.AddComponent<tiempo>();
        livesText = Label("vidas", hud.transform);
        hud.AddComponent<LIFES>().text = livesText;
        gameOver = Make("GAMEOVER");
        restart = gameOver.AddComponent<CONTINUAR>();
        restart.pajaro = player;
        restart.dispa = Make("DISPARAR", hud.transform);
        Make("controlgameover").AddComponent<ACTIVARGAMEOVER>().activargameover = gameOver;

        activarburbuja shield = player.AddComponent<activarburbuja>();
        // The shield starts as an inactive child of the player.
        shield.burbuja = Make("burbuja", player.transform, false);
        shield.activargameover = gameOver;
        shield.sonarburbuja = Sound("sonarburbuja").gameObject;
        shield.sonidoburbuja = sound;
        shield.sonidoquitarburbuja = sound;
        shield.Alerta = Make("ALERTA", hud.transform, false);
        // Empty arrays rather than null, so loops over them simply do nothing.
        shield.ENEMIGOPLATILLO = new GameObject[0];
        shield.Jualaplayer = player;
        shield.ACTIVARBUTTONJAULA = Make("BUTTONJAULA", hud.transform);
        shield.ACTIVARBUTTONRAYOS = Make("BUTTONRAYOS", hud.transform);
        shield.ACTIVARBUTTONFUEGOS = Make("BUTTONFUEGOS", hud.transform);
        shield.ACTIVARBUTTONENERGIA = Make("BUTTONENERGIA", hud.transform);
        shield.ACTIVARBUTTONENERGIAGRANDE = Make("BUTTONENERGIAGRANDE", hud.transform);
        shield.ACTIVECOMPONENTESDEALERTA = Make("ACTIVECOMPONENTESDEALERTA").transform;

        // muerte shares the player's root, and Engine never pairs colliders under one root. Its
        // collider therefore touches only outside objects, never the player's own.
        GameObject death = Make("muerte", player.transform);
        death.AddComponent<CircleCollider2D>();
        DESACTIVARCOMPO_JUGADOR kill = death.AddComponent<DESACTIVARCOMPO_JUGADOR>();
        kill.player = player;
        kill.Animfondo = fondoAnimator;
        kill.VELOCIDAD = background;

        // Both spawners sit at x 30, to the right of the player, who starts at the origin. Each
        // gets its own prefab and timing values.
        Spawner planes = Make("spamcarros").AddComponent<Spawner>();
        planes.transform.position = new Vector3(30, 0, 0);
        planes.enemies = new[] { plane };
        planes.spawnDelay = 1;
        planes.spawnTime = 22;
        Spawner pickups = Make("spampickup").AddComponent<Spawner>();
        pickups.transform.position = new Vector3(30, 0, 0);
        pickups.enemies = new[] { bubble };
        pickups.spawnDelay = 4;
        pickups.spawnTime = 100;
    }
}
