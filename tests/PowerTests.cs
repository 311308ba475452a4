/*
 * Drives the energy-ball, big-energy-ball and cage powers in a loaded "flapy bird" scene and
 * checks counters, clones, sounds and camera position. Controls builds the shared menus and
 * shooter that each test wires into its component, and the test then calls that component's public
 * method directly. The counters are statics, so they are set after the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerTests : Game
{
    /// <summary>
    /// The menus start inactive, so a power can fire until a test shows one.
    /// </summary>
    GameObject spectator, pauseMenu, shooter;

    void Controls()
    {
        LevelObjects();
        spectator = Make("ESPECTADOR", active: false);
        gameOver = Make("GAMEOVER", active: false);
        pauseMenu = Make("PAUSA", active: false);
        shooter = Make("Disparar");
        // Placed at (2, 1, 0) so the first throw can be checked by the clone's position.
        shooter.transform.position = new Vector3(2, 1, 0);
    }

    [Fact]
    public void AnEnergyBallIsThrownOnlyWhileNoMenuShows()
    {
        LANZARENERGIA power = null;
        Scene("flapy bird", () =>
        {
            Controls();
            power = Add<LANZARENERGIA>("lanzar");
            power.Player = Make("player");
            power.espectador = spectator; power.gameover = gameOver; power.PAUSE = pauseMenu; power.Disparar = shooter;
            GameObject ball = Prefab("BOLA", body: true);
            power.BOLASDEENERGIA = new[] { ball, ball, ball, ball, ball };
            power.sonidobolasdeenergia = Sound("sonido");
            power.audioenergiafinal = Sound("final");
        });
        Engine.Step();
        // Three balls in stock: one throw leaves 2, and once gameOver shows, another call must
        // still leave 2.
        LANZARENERGIA.NumBolasEnergia = 3;
        power.LANZARBOLASENERGIA();
        Assert.Equal(2, LANZARENERGIA.NumBolasEnergia);
        Assert.Equal(new Vector3(2, 1, 0), GameObject.Find("BOLA(Clone)").transform.position);
        Assert.False(power.audioenergiafinal.isPlaying);
        Run(2.1f);
        Assert.True(power.audioenergiafinal.isPlaying);
        gameOver.SetActive(true);
        power.LANZARBOLASENERGIA();
        Assert.Equal(2, LANZARENERGIA.NumBolasEnergia);
    }

    [Theory]
    [InlineData(false, 12, 2, 0)]
    [InlineData(false, 7, 0, 0)]
    [InlineData(true, 0, 0, 3)]
    public void TheBigEnergyBallSpendsWhatTheEditionAsksAndShakesTheCamera(bool free, int balls, int ballsLeft, int bigPickups)
    {
        LANZARPODERGRANDE power = null;
        Scene("flapy bird", () =>
        {
            Controls();
            power = Add<LANZARPODERGRANDE>("grande");
            power.espectador = spectator; power.gameover = gameOver; power.PAUSA = pauseMenu; power.Disparar = shooter;
            power.BOLAENERGIAGRANDE = Prefab("BOLAGRANDE");
            power.sonidobolasdenergia = Sound("sonido");
            power.iniciartemblarcamera = GameObject.Find("TEMBLAR CAMARA").transform;
        });
        Transform camera = power.iniciartemblarcamera;
        camera.position = new Vector3(1, 2, -10);
        TIPODEAPLICACION_JUEGO.gratis = free;
        LANZARENERGIA.NumBolasEnergia = balls;
        activarburbuja.numENERGIBALLPOWER_BIG = bigPickups;
        Engine.Step();
        // With the pause menu up the call must not fire, so PUEDOLANZAR stays true.
        pauseMenu.SetActive(true);
        power.LANZARBOLASENERGIA();
        Assert.True(LANZARPODERGRANDE.PUEDOLANZAR);
        pauseMenu.SetActive(false);
        power.LANZARBOLASENERGIA();
        // Rows: the paid edition with 12 balls ends at 2; the paid edition with 7 ends at 0 yet
        // still spawns one big ball; the free edition starts with 3 big pickups and ends at 1.
        Assert.Equal(ballsLeft, LANZARENERGIA.NumBolasEnergia);
        Assert.Equal(free ? 1 : 0, activarburbuja.numENERGIBALLPOWER_BIG);
        Assert.Equal(1, Count("BOLAGRANDE(Clone)"));
        Assert.False(LANZARPODERGRANDE.PUEDOLANZAR);
        Assert.NotEqual(new Vector3(1, 2, -10), camera.position);
        // The shake keeps x within 0.1 of 1. The camera is back exactly by 0.6 s, and the power
        // can be used again by 2.1 s.
        Assert.InRange(camera.position.x, 0.9f, 1.1f);
        Run(0.6f);
        Assert.Equal(new Vector3(1, 2, -10), camera.position);
        Run(1.5f);
        Assert.True(LANZARPODERGRANDE.PUEDOLANZAR);
    }

    [Fact]
    public void ACageIsSpentOrGameOverShowsAndRaysAreCounted()
    {
        ControlJaula cages = null;
        Text rays = null;
        Scene("flapy bird", () =>
        {
            Controls();
            Sound("sonidometal");
            cages = Add<ControlJaula>("jaulas");
            cages.Jaula = Make("JAULA", active: false);
            cages.espectador = spectator;
            cages.gameover = gameOver;
            cages.activargameover = Make("ACTIVARGAMEOVER");
            rays = Label("rayos");
            rays.gameObject.AddComponent<CONTADORDERAYOS>();
        });
        // One cage and two rays are in stock, so the label reads "x2". The first call spends the
        // cage and shows it with the metal sound. The second call, with none left, hides the cage
        // and shows the game-over trigger.
        activarburbuja.numJaula = 1;
        activarburbuja.NumRAYOS = 2;
        Engine.Step();
        Assert.Equal("x2", rays.text);
        cages.PROCESARJAULAS();
        Assert.Equal(0, activarburbuja.numJaula);
        Assert.True(cages.Jaula.activeSelf);
        Assert.False(cages.activargameover.activeSelf);
        Assert.True(GameObject.Find("sonidometal").GetComponent<AudioSource>().isPlaying);
        cages.PROCESARJAULAS();
        Assert.False(cages.Jaula.activeSelf);
        Assert.True(cages.activargameover.activeSelf);
    }
}
