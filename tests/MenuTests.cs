/*
 * Tests the language chooser, the menu screens, the scene exits, the random music and the song
 * downloader. BuildMenu wires an IDIOMAJUEGO with eight language buttons in the same order as
 * keys, so a button index and a saved PlayerPrefs key share one position. The language tests read
 * the saved ints, step the engine and use Run to follow the fade; Engine.Reset(prefs) restarts
 * with the stored prefs to check a second launch. The download test runs a local SongServer on a
 * background thread and polls with WaitFor, which steps the engine between sleeps until the
 * expected text or flag appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    IDIOMAJUEGO chooser;
    Button[] buttons;

    void BuildMenu(bool borrar = false)
    {
        GameObject idioma = Make("IDIOMA");
        Sound("click", idioma);
        chooser = idioma.AddComponent<IDIOMAJUEGO>();
        chooser.borrar = borrar;
        chooser.CANVASIDIOMA = Make("CANVASIDIOMA");
        // Index i in buttons matches index i in keys, from español at 0 to aleman at 7.
        buttons = new Button[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject button = Make("BUTTON" + i, chooser.CANVASIDIOMA);
            buttons[i] = button.AddComponent<Button>();
            button.AddComponent<Animator>();
        }
        chooser.BUTTONESPAÑOL = buttons[0]; chooser.BUTTONFRANCES = buttons[1]; chooser.BUTTONPORTUGUES = buttons[2];
        chooser.BUTTONINGLES = buttons[3]; chooser.BUTTONITALIANO = buttons[4]; chooser.BUTTONJAPONES = buttons[5];
        chooser.BUTTONCHINO = buttons[6]; chooser.BUTTONALEMAN = buttons[7];
        chooser.canvasprincipal = Make("canvasprincipal", idioma, false);
        chooser.CARGAINICIAL = Make("CARGAINICIAL", idioma, false);
        chooser.lluvia = Make("lluvia", idioma);
        chooser.FONDONEGRO = Make("FONDONEGRO", idioma);
        chooser.procesadordeescenas = Make("procesadordeescenas").transform;
    }

    /// <summary>
    /// Saved keys in button order; confirmacion. is read alongside them as a ninth key.
    /// </summary>
    static readonly string[] keys = { "español.", "frances.", "portugues.", "ingles.", "italiano.", "japones.", "chino.", "aleman." };

    [Fact]
    public void LanguageChoiceIsSavedFadesInAndSkipsTheChooserNextLaunch()
    {
        Scene("menu", () => BuildMenu());
        Engine.Step();
        Assert.True(chooser.CANVASIDIOMA.activeSelf);
        // Choosing Aleman writes 1 only to aleman. and confirmacion., which gives the expected row
        // of seven zeros and two ones.
        chooser.Aleman();
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 1, 1 }, keys.Append("confirmacion.").Select(PlayerPrefs.GetInt));
        Assert.All(buttons, b => Assert.False(b.enabled));
        Assert.True(chooser.GetComponent<AudioSource>().isPlaying);
        // The Animators are collected before the fade, so the later check covers these same button
        // objects.
        Animator[] animators = chooser.CANVASIDIOMA.GetComponentsInChildren<Animator>();
        // By 5.1 seconds the button animations are on and the black cover shows; three seconds
        // later, the cover and chooser are hidden and the loading screen is up.
        Run(5.1f);
        Assert.All(animators, a => Assert.True(a.enabled));
        Assert.True(chooser.FONDONEGRO.activeSelf);
        Run(3f);
        Assert.False(chooser.FONDONEGRO.activeSelf);
        Assert.False(chooser.CANVASIDIOMA.activeSelf);
        Assert.True(chooser.CARGAINICIAL.activeSelf);
        // Nothing in this scene handles EMPEZAR, so the engine's missing-receiver log is the only
        // evidence that the message was sent.
        Assert.Contains("Error: SendMessage EMPEZAR has no receiver!", Engine.Logs);
        Assert.Equal(1, IDIOMAJUEGO.alem_8);
        Assert.Equal(0, IDIOMAJUEGO.españ_1 + IDIOMAJUEGO.ingle_4);

        // A second launch with the saved prefs must skip the chooser and go straight to loading.
        Engine.Reset(prefs);
        Scene("menu", () => BuildMenu());
        Engine.Step();
        Assert.False(chooser.CANVASIDIOMA.activeSelf);
        Assert.True(chooser.CARGAINICIAL.activeSelf);
    }

    [Theory]
    [InlineData("Español", 0)] [InlineData("Frances", 1)] [InlineData("Portugues", 2)] [InlineData("English", 3)]
    [InlineData("Italian", 4)] [InlineData("JAPAN", 5)] [InlineData("china", 6)] [InlineData("Aleman", 7)]
    public void EachLanguageButtonSavesOnlyItsFlagAndLocksTheButtons(string handler, int flag)
    {
        // All keys start at 1, so the check shows the handler also clears every other language.
        foreach (string key in keys) PlayerPrefs.SetInt(key, 1);
        Scene("menu", () => BuildMenu());
        // The handlers are called by name, and those names differ from the keys, for example
        // English for ingles. or JAPAN for japones.
        typeof(IDIOMAJUEGO).GetMethod(handler).Invoke(chooser, null);
        Assert.Equal(Enumerable.Range(0, 8).Select(i => i == flag ? 1 : 0), keys.Select(PlayerPrefs.GetInt));
        Assert.All(buttons, b => Assert.False(b.enabled));
    }

    [Fact]
    public void ChoosingWhileTheMainMenuShowedReturnsToItAtOnce()
    {
        // The main menu is active on the first step; the chooser is then shown over it, and a
        // choice must return to the main menu with no wait.
        Scene("menu", () => BuildMenu());
        chooser.canvasprincipal.SetActive(true);
        Engine.Step();
        chooser.CANVASIDIOMA.SetActive(true);
        chooser.canvasprincipal.SetActive(false);
        chooser.Español();
        Assert.True(chooser.canvasprincipal.activeSelf);
        Assert.False(chooser.CANVASIDIOMA.activeSelf);
    }

    [Fact]
    public void BorrarWipesTheSavedChoice()
    {
        // The confirmation is saved and the engine restarted, so the zero afterwards can only come
        // from borrar.
        PlayerPrefs.SetInt("confirmacion.", 1);
        PlayerPrefs.Save();
        Engine.Reset(prefs);
        Scene("menu", () => BuildMenu(borrar: true));
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("confirmacion."));
        Assert.True(chooser.CANVASIDIOMA.activeSelf);
    }

    [Fact]
    public void MenuAndLanguageScreensSwap()
    {
        ACTIVARCANVASIDIOMA swap = null;
        Scene("menu", () =>
        {
            swap = Add<ACTIVARCANVASIDIOMA>("swap");
            swap.MenuPricipal = Make("menu");
            swap.MENUIDIOMA = Make("idioma", active: false);
            swap.BUTTONESPAÑOL = Add<Button>("b0"); swap.BUTTONFRANCES = Add<Button>("b1"); swap.BUTTONPORTUGUES = Add<Button>("b2");
            swap.BUTTONINGLES = Add<Button>("b3"); swap.BUTTONITALIANO = Add<Button>("b4"); swap.BUTTONJAPONES = Add<Button>("b5");
            swap.BUTTONCHINO = Add<Button>("b6"); swap.BUTTONALEMAN = Add<Button>("b7");
        });
        // The Chinese button is disabled first, so its enabled state after menuaidioma shows that
        // the swap turns the buttons back on.
        swap.BUTTONCHINO.enabled = false;
        swap.menuaidioma();
        Assert.True(IDIOMAJUEGO.NoDESVANECER);
        Assert.True(swap.BUTTONCHINO.enabled);
        Assert.False(swap.MenuPricipal.activeSelf);
        Assert.True(swap.MENUIDIOMA.activeSelf);
        swap.idiomaamenu();
        Assert.True(swap.MenuPricipal.activeSelf);
        Assert.False(swap.MENUIDIOMA.activeSelf);
    }

    [Fact]
    public void MenuTextsAndNarrationFollowTheChosenLanguage()
    {
        MENUprincipalidioma menu = null;
        IDIOMA2ESCENA second = null;
        Scene("menu", () =>
        {
            menu = Add<MENUprincipalidioma>("menu");
            menu.texto1 = Label("t1"); menu.texto2 = Label("t2"); menu.texto3 = Label("t3"); menu.texto4 = Label("t4");
            menu.texto5 = Label("t5"); menu.texto6 = Label("t6"); menu.texto7 = Label("t7");
            menu.textoacambiar = Label("narracion");
            // Six French narration lines: the first appears at once, the second by 3.1 seconds and
            // the fifth by 15.1 seconds.
            menu.narracionfrances = new[] { "un", "deux", "trois", "quatre", "cinq", "six" };
            second = Add<IDIOMA2ESCENA>("second");
            second.texto1 = menu.texto1; second.texto2 = Label("s2"); second.texto3 = Label("s3"); second.texto4 = Label("s4");
            second.texto5 = Label("s5"); second.texto6 = Label("s6"); second.texto7 = Label("s7");
        });
        // The language flag is set after the scene is built but before the first step, so the
        // labels are filled in French on that step.
        IDIOMAJUEGO.franc_2 = 1;
        Engine.Step();
        Assert.Equal("jouer", menu.texto1.text);
        Assert.Equal("Chargement en cours s'il vous plaît attendre ...", menu.texto6.text);
        menu.INICIARCAMBIODETEXTOS();
        Assert.Equal("un", menu.textoacambiar.text);
        Run(3.1f);
        Assert.Equal("deux", menu.textoacambiar.text);
        Run(12f);
        Assert.Equal("cinq", menu.textoacambiar.text);

        IDIOMAJUEGO.franc_2 = 0;
        IDIOMAJUEGO.españ_1 = 1;
        Engine.Step();
        Assert.Equal("", second.texto1.text);
        Assert.Equal("", second.texto7.text);
    }

    [Fact]
    public void LeaveAndReturn()
    {
        // A menu scene is registered so that regresarmenu has something to load; its object marks
        // that the load happened.
        Engine.RegisterScene("menu", () => Make("menu object"));
        Scene("flapy bird", () =>
        {
            Add<regresaralmenu>("back");
            Add<QuitHandler>("quit");
            Add<SETIING>("settings").CONFIGURACIONGLOBAL = Make("CONFIGURACIONGLOBAL", active: false);
            Add<ENLACE_APLI_PAGO>("paid");
        });
        GameObject.Find("settings").GetComponent<SETIING>().SETTING();
        Assert.True(GameObject.Find("CONFIGURACIONGLOBAL").activeSelf);
        GameObject.Find("paid").GetComponent<ENLACE_APLI_PAGO>().ENLACEALADEPAGO();
        // Opening the store page is visible only as an OpenURL line in the engine log.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.zenmelix.premiun", Engine.Logs);
        GameObject.Find("back").GetComponent<regresaralmenu>().salir();
        Assert.True(Engine.QuitRequested);
        // The flag is cleared so the QuitHandler call is checked on its own.
        Engine.QuitRequested = false;
        GameObject.Find("quit").GetComponent<QuitHandler>().salir();
        Assert.True(Engine.QuitRequested);

        // timeScale is zeroed first, so returning to the menu must restore it to 1.
        Time.timeScale = 0;
        GameObject.Find("back").GetComponent<regresaralmenu>().regresarmenu();
        Engine.Step();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("menu object"));
        Assert.Null(GameObject.Find("back"));
    }

    [Fact]
    public void ABackgroundClipIsPickedAndPlayedOnWake()
    {
        // Two tiny clips. No step is taken, so the pick and the playback must already have
        // happened while the scene was built.
        AudioClip[] clips = { AudioClip.Create("a", 10, 1, 44100, false), AudioClip.Create("b", 10, 1, 44100, false) };
        AudioSource source = null;
        Scene("menu", () =>
        {
            GameObject music = Make("music");
            source = music.AddComponent<AudioSource>();
            music.AddComponent<AUIDOSALAZAR>().audiosAzar = clips;
        });
        Assert.Contains(source.clip, clips);
        Assert.True(source.isPlaying);
    }

    /// <summary>A one-request-at-a-time HTTP server on this machine: 95 % of the body, then the rest once let go.</summary>
    sealed class SongServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Url reads the chosen port back from the bound
        /// endpoint.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Holds back the last 50 bytes of each song response until the test sets it. Once set it
        /// stays set, so later responses are sent whole.
        /// </summary>
        public readonly ManualResetEventSlim letGo = new ManualResetEventSlim();
        public string Url(string path) { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + path; }

        public SongServer()
        {
            listener.Start();
            // A background thread, so a blocked Accept does not keep the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                // The loop runs until Dispose stops the listener. AcceptTcpClient then throws, and
                // the catch ends the thread quietly.
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        // Only the request line is read; the path in it decides the reply.
                        string request = new StreamReader(stream).ReadLine();
                        // "ID3" plus 997 characters makes a 1000-byte body, so sending 950 bytes
                        // first stops at 95%.
                        byte[] body = Encoding.ASCII.GetBytes("ID3" + new string('x', 997));
                        bool found = request.Contains("/song.mp3");
                        string head = found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found";
                        // A 404 reply declares a Content-Length of 0 and sends no body.
                        byte[] header = Encoding.ASCII.GetBytes(head + "\r\nContent-Length: " + (found ? body.Length : 0) + "\r\nConnection: close\r\n\r\n");
                        stream.Write(header, 0, header.Length);
                        // On a miss, continue leaves the using block, which closes the client
                        // before the next Accept.
                        if (!found) continue;
                        stream.Write(body, 0, 950);
                        stream.Flush();
                        letGo.Wait();
                        stream.Write(body, 950, 50);
                    }
            }
            catch (Exception) { }
        }

        public void Dispose() { listener.Stop(); }
    }

    /// <summary>
    /// Tries up to 500 times with 10 ms sleeps, about five seconds, and steps the engine each time
    /// so the download code can progress. One more step follows either way; a timeout does not fail
    /// here, the assertions after the call do.
    /// </summary>
    static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 500 && !condition(); i++) { Thread.Sleep(10); Engine.Step(); }
        Engine.Step();
    }

    [Fact]
    public void SongButtonDownloadsShowsProgressPlaysAndRetriesAfterAnError()
    {
        using (var server = new SongServer())
        {
            AudioclipJuego songs = null;
            Scene("menu", () =>
            {
                GameObject player = Make("songs");
                player.AddComponent<AudioSource>();
                songs = player.AddComponent<AudioclipJuego>();
                songs.textoboton2 = Label("t2"); songs.textoboton11 = Label("t11"); songs.guarda = Label("status");
                songs.Button11 = Add<Button>("b11");
                songs.Urlmusica11 = new[] { server.Url("/missing.mp3") };
            });
            // Song 2 is marked as downloaded and playing, so the end of the test can show that
            // starting song 11 resets button 2 to Play.
            songs.textoboton2.text = "Reproduciendo...";
            songs.DESCARGADOAUDIO2 = true;
            Engine.Step();
            songs.musica11();
            // The missing path gets a 404, which must produce the retry label, the
            // connection-error status, a re-enabled button and an unset download flag.
            WaitFor(() => songs.textoboton11.text == "Error Reintentar");
            Assert.Equal("Failed Error de conexion ", songs.guarda.text);
            Assert.True(songs.Button11.enabled);
            Assert.False(songs.DESCARGADOAUDIO11);

            songs.Urlmusica11 = new[] { server.Url("/song.mp3") };
            songs.musica11();
            // The server stalls after 950 of 1000 bytes, so the status halts at 95% while the
            // button stays locked.
            WaitFor(() => songs.guarda.text == "Download 95%");
            Assert.Equal("Conectando... ", songs.textoboton11.text);
            Assert.False(songs.Button11.enabled);
            server.letGo.Set();
            WaitFor(() => songs.DESCARGADOAUDIO11);
            Assert.Equal("Reproduciendo...", songs.textoboton11.text);
            Assert.Equal("Play", songs.textoboton2.text);
            Assert.True(songs.GetComponent<AudioSource>().isPlaying);
            Assert.True(songs.Button11.enabled);
            // Stopping playback by hand must leave the label as it is.
            songs.GetComponent<AudioSource>().Stop();
            Engine.Step();
            Assert.Equal("Reproduciendo...", songs.textoboton11.text);
        }
    }
}
