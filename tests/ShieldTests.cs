/*
 * Checks the spawners, the difficulty waves and the player's shield, cage and pickup handling by
 * loading a "flapy bird" scene, advancing time and asserting clone counts, static counters and
 * visibility. The player tests use the base class's Player and Touch helpers and read the shared
 * statics that pickups and hits change.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShieldTests : Game
{
    [Fact]
    public void SpawnerBringsEnemiesOnItsTimerUntilStopped()
    {
        Scene("flapy bird", () =>
        {
            Spawner spawner = Add<Spawner>("spamcarros");
            spawner.enemies = new[] { Prefab("AVION") };
        });
        // The first enemy comes between 2.9 and 3.1 s and the second within the next 5 s. Clearing
        // activars stops any more over 10 s.
        Run(2.9f);
        Assert.Equal(0, Count("AVION(Clone)"));
        Run(0.2f);
        Assert.Equal(1, Count("AVION(Clone)"));
        Run(5f);
        Assert.Equal(2, Count("AVION(Clone)"));
        Spawner.activars = false;
        Run(10f);
        Assert.Equal(2, Count("AVION(Clone)"));
    }

    [Fact]
    public void MissileSpawnersFollowTheMissileSwitch()
    {
        Scene("flapy bird", () =>
        {
            SPAWERMISILES missiles = Add<SPAWERMISILES>("spamMisiles");
            missiles.enemies = new[] { Prefab("MISIL") };
            // Equal minimum and maximum fix each interval at 1 s, so each spawner has made exactly
            // one missile by 1.1 s.
            missiles.tiempomin = missiles.tiempomax = 1;
            SPAWERDIFICULTADMISILES hard = Add<SPAWERDIFICULTADMISILES>("dificultad");
            hard.enemies = new[] { Prefab("MISILDIFICIL") };
            hard.tiempomin = hard.tiempomax = 1;
        });
        Run(1.1f);
        Assert.Equal(1, Count("MISIL(Clone)"));
        Assert.Equal(1, Count("MISILDIFICIL(Clone)"));
        // Only the missile switch is cleared, yet within 3 s the difficulty switch is false too
        // and neither spawner adds a missile. Setting the missile switch again brings both back.
        SPAWERMISILES.activarmisi = false;
        Run(3f);
        Assert.False(SPAWERDIFICULTADMISILES.activardificul);
        Assert.Equal(1, Count("MISIL(Clone)"));
        Assert.Equal(1, Count("MISILDIFICIL(Clone)"));
        SPAWERMISILES.activarmisi = true;
        Run(1f);
        Assert.Equal(2, Count("MISIL(Clone)"));
        Assert.Equal(2, Count("MISILDIFICIL(Clone)"));
    }

    [Fact]
    public void CoinsComeInRowsThenPause()
    {
        Scene("flapy bird", () =>
        {
            SPAMMONEDAS coins = Add<SPAMMONEDAS>("spammonedas");
            coins.monedas = Prefab("moneda");
            coins.numerodemon = 3;
            coins.tiempoesperamonedas = 1;
            // With tiempo at 0 the first coin comes on the first step. With numerodemon 3 and a 1
            // s wait, the count reaches 3 by 2 s, and a fourth coin comes 1.1 s later.
            coins.tiempo = 0;
        });
        Engine.Step();
        Assert.Equal(1, Count("moneda(Clone)"));
        Run(2f);
        Assert.Equal(3, Count("moneda(Clone)"));
        Run(1.1f);
        Assert.Equal(4, Count("moneda(Clone)"));
    }

    [Theory]
    [InlineData(true, 0)]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void RayBallsComeInTheFreeEditionOnlyOnceBought(bool free, int bought)
    {
        PlayerPrefs.SetInt("unlock_rayos", bought);
        Scene("flapy bird", () =>
        {
            Add<TIPODEAPLICACION_JUEGO>("tipo").AplicacionGratis = free;
            Add<_DESBLOQUEAR_RAYOS>("rayos").item = Prefab("BURBUJARAYO");
        });
        Run(6.1f);
        // Only the free edition without the "unlock_rayos" purchase gets no ray bubble within 6.1
        // s. A purchase, or the paid edition even without one, brings at least one bubble.
        Assert.Equal(free && bought == 0, Count("BURBUJARAYO(Clone)") == 0);
    }

    [Fact]
    public void DifficultyWavesComeWithTime()
    {
        DIFICULTAD_JUEGO difficulty = null;
        Scene("flapy bird", () =>
        {
            difficulty = Add<DIFICULTAD_JUEGO>("dificultad");
            difficulty.DificultadesSPam = new[] { Make("ola1"), Make("ola2"), Make("ola3"), Make("ola4") };
            difficulty.activadordificultad = Make("activador");
        });
        Engine.Step();
        Assert.False(difficulty.DificultadesSPam[0].activeSelf);
        Assert.False(difficulty.activadordificultad.activeSelf);
        // After the first run the second wave object is active and the third is not. The activator
        // stays hidden while vivo is true and shows one step after vivo is cleared.
        Engine.Run(1201, 1);
        Assert.True(difficulty.DificultadesSPam[1].activeSelf);
        Assert.False(difficulty.DificultadesSPam[2].activeSelf);
        DIFICULTAD_JUEGO.vivo = true;
        Engine.Run(2000, 1);
        Assert.True(difficulty.DificultadesSPam[3].activeSelf);
        Assert.False(difficulty.activadordificultad.activeSelf);
        DIFICULTAD_JUEGO.vivo = false;
        Engine.Step(1);
        Assert.True(difficulty.activadordificultad.activeSelf);
    }

    [Fact]
    public void ABubbleAddsFifteenSecondsOfShieldThatCountDownInColour()
    {
        Text time = null;
        Scene("flapy bird", () =>
        {
            Player();
            time = Label("tiempo");
            time.gameObject.AddComponent<tiempo>();
        });
        Engine.Step();
        // One "vida" pickup adds 15 s of shield and shows the bubble in red as "15 seg". A second
        // pickup brings the total to between 29.9 and 30.
        Touch("vida");
        Assert.Equal(15f, activarburbuja.sumartiempo, 1);
        Assert.True(shield.burbuja.activeSelf);
        Assert.False(gameOver.activeSelf);
        Assert.Equal(Color.red, time.color);
        Assert.Equal("15 seg", time.text);
        Touch("vida");
        Assert.InRange(activarburbuja.sumartiempo, 29.9f, 30f);
        // The colours by example: 15 s shows red, 50 s yellow and 81 s green.
        activarburbuja.sumartiempo = 50;
        Engine.Step();
        Assert.Equal(Color.yellow, time.color);
        activarburbuja.sumartiempo = 81;
        Engine.Step();
        Assert.Equal(Color.green, time.color);
        // Starting from 1 s, the timer ends at exactly 0, and the shield and game over swap.
        activarburbuja.sumartiempo = 1;
        Run(1.1f);
        Assert.Equal(0, activarburbuja.sumartiempo);
        Assert.False(shield.burbuja.activeSelf);
        Assert.True(gameOver.activeSelf);
    }

    [Fact]
    public void HitsCostShieldTimeOrWithoutAShieldEndTheRound()
    {
        Scene("flapy bird", () => Player());
        Engine.Step();
        Touch("vida");
        Touch("MISILALJUGADOR");
        // A missile hit costs between about 1 and 9 s of the 15. A plane hit from 40 costs between
        // about 1 and 2 s and shows the player's cage without ending the round.
        Assert.InRange(activarburbuja.sumartiempo, 15 - 9.1f, 15 - 0.9f);
        float left = activarburbuja.sumartiempo;
        activarburbuja.sumartiempo = 40;
        Touch("AVION");
        Assert.InRange(activarburbuja.sumartiempo, 37.9f, 39.1f);
        Assert.True(shield.Jualaplayer.activeSelf);
        Assert.False(gameOver.activeSelf);

        shield.burbuja.SetActive(false);
        Touch("bala", "BALASAVION");
        Assert.False(shield.Jualaplayer.activeSelf);
        Assert.True(gameOver.activeSelf);
    }

    [Fact]
    public void PickupBubblesAddToTheirCountersAndShowTheirButtons()
    {
        Scene("flapy bird", () => Player());
        // The free edition is set so the big energy-ball button can show; switching to paid hides
        // it on the next step.
        TIPODEAPLICACION_JUEGO.gratis = true;
        Engine.Step();
        Assert.False(shield.ACTIVARBUTTONJAULA.activeSelf);
        Assert.False(shield.ACTIVARBUTTONFUEGOS.activeSelf);
        // The two cage pickups add one each, reaching 2. The power pickup adds 3 energy balls, the
        // fire pickup 3 shots and each big pickup one, and no "grande" or "poder" clone is made.
        Touch("jaula", "burjaula");
        Touch("burbujajaula");
        Touch("poder", "burbujapoder");
        Touch("rayo", "BURBUJARAYO");
        Touch("fuego", "BURBUJAFUEGOS");
        for (int i = 0; i < 3; i++) Touch("grande", "BURBUJAPOWERBIG");
        Assert.Equal(2, activarburbuja.numJaula);
        Assert.Equal(3, LANZARENERGIA.NumBolasEnergia);
        Assert.Equal(1, activarburbuja.NumRAYOS);
        Assert.Equal(3, DISPARARFUEGO.DisparosFuego);
        Assert.Equal(3, activarburbuja.numENERGIBALLPOWER_BIG);
        Assert.True(shield.ACTIVARBUTTONJAULA.activeSelf);
        Assert.True(shield.ACTIVARBUTTONENERGIA.activeSelf);
        Assert.True(shield.ACTIVARBUTTONRAYOS.activeSelf);
        Assert.True(shield.ACTIVARBUTTONFUEGOS.activeSelf);
        Assert.True(shield.ACTIVARBUTTONENERGIAGRANDE.activeSelf);
        Assert.Equal(0, Count("grande(Clone)") + Count("poder(Clone)"));

        TIPODEAPLICACION_JUEGO.gratis = false;
        Engine.Step();
        Assert.False(shield.ACTIVARBUTTONENERGIAGRANDE.activeSelf);
    }

    [Fact]
    public void TheSaucerPickupRaisesTheAlertAndBringsABoss()
    {
        Scene("flapy bird", () => Player());
        Engine.Step();
        // The start position is saved and the music started, so the shake and the music stopping
        // can both be seen.
        Vector3 camera = GameObject.Find("TEMBLAR CAMARA").transform.position;
        GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        Touch("ACTIVARENEMIGO");
        Assert.True(shield.Alerta.activeSelf);
        // The pickup turns off all three spawn switches, brings a saucer at (10, 0, 0) and leaves
        // no ACTIVARENEMIGO clone. By 2.1 s the camera is back and the alert gone, while its sound
        // plays.
        Assert.False(Spawner.activars || SPAWERMISILES.activarmisi || SPAWERDIFICULTADMISILES.activardificul);
        Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("PLATILLO(Clone)").transform.position);
        Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Count("ACTIVARENEMIGO(Clone)"));
        Assert.NotEqual(camera, GameObject.Find("TEMBLAR CAMARA").transform.position);
        Run(2.1f);
        Assert.Equal(camera, GameObject.Find("TEMBLAR CAMARA").transform.position);
        Assert.False(shield.Alerta.activeSelf);
        Assert.True(GameObject.Find("COMPONENTESALERTA").GetComponent<AudioSource>().isPlaying);
    }
}
