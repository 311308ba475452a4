/*
 * Tests the boss, death, pause and energy-ball behaviour through the Game helpers. Each test
 * builds a scene with Scene, steps the engine, and then checks component state and static flags.
 * Level and FinalLevel are scene builders that fill the fields death, difficulty, background,
 * ending and finalBoss, so a test must run Scene with the builder before it reads those fields.
 * Touch spawns a tagged object and steps one frame, so most assertions follow a single collision
 * directly. Static values such as HEALTHENEMY.vida are written directly before the step that
 * should react to them.
 */
using UnityEngine;
using Xunit;

public class BossTests : Game
{
    DESACTIVARCOMPO_JUGADOR death;
    DIFICULTAD_JUEGO difficulty;
    Background background;

    /// <summary>
    /// Scene builder for the death test. Player supplies the bird, the shield and the game-over
    /// panel. The rest adds a scrolling background, the kill body with its DESACTIVARCOMPO_JUGADOR,
    /// the difficulty object and the game-over trigger, all wired before the first step.
    /// </summary>
    void Level()
    {
        Player();
        GameObject fondo = Make("fondo");
        fondo.AddComponent<SpriteRenderer>();
        background = fondo.AddComponent<Background>();
        // The kill body is a child of the bird, so its collider is separate from the bird's own
        // collider that the test checks on player.
        GameObject body = Make("cuerpo", player);
        body.AddComponent<CircleCollider2D>();
        death = body.AddComponent<DESACTIVARCOMPO_JUGADOR>();
        death.player = player;
        death.Animfondo = fondo.AddComponent<Animator>();
        death.VELOCIDAD = background;
        difficulty = Add<DIFICULTAD_JUEGO>("dificultad");
        // Four wave objects; after the restart, only the first is checked for being active again.
        difficulty.DificultadesSPam = new[] { Make("ola1"), Make("ola2"), Make("ola3"), Make("ola4") };
        difficulty.activadordificultad = Make("activador");
        // Add returns the new component, so this hands it the GAMEOVER panel that Player made.
        Add<ACTIVARGAMEOVER>("gameover").activargameover = gameOver;
    }

    /// <summary>
    /// Scrolling moves the texture offset by speed times time: with speed 0.14, one second of Run
    /// gives an offset x of 0.14. After a deadly tag, the offset, the speed and the difficulty
    /// clock must all stay put. A reload must then clear the static muerto flag and switch
    /// everything back on.
    /// </summary>
    [Fact]
    public void ADeadlyTagStopsTheBackgroundAndClockAndTheRestartedLevelRunsThemAgain()
    {
        Scene("flapy bird", Level);
        Run(1);
        Assert.False(gameOver.activeSelf);
        Vector2 offset = background.GetComponent<Renderer>().material.mainTextureOffset;
        Assert.Equal(0.14f, offset.x, 2);
        // clock is read right after the hit, so the next second can show that the difficulty timer
        // is frozen.
        Touch("bomba", "EXPLOSIVOS");
        float clock = difficulty.tiempo;
        Run(1);
        Assert.Equal(offset.x, background.GetComponent<Renderer>().material.mainTextureOffset.x, 2);
        Assert.Equal(0, background.speed);
        Assert.False(death.Animfondo.enabled);
        Assert.Equal(clock, difficulty.tiempo);
        Assert.True(DESACTIVARCOMPO_JUGADOR.muerto);
        Assert.False(shield.enabled);
        // GetComponents reads only the bird's own colliders, not the one on the child kill body.
        Assert.All(player.GetComponents<CircleCollider2D>(), c => Assert.False(c.enabled));
        // An explosive death leaves the bird active; the vehicle test below expects the opposite.
        Assert.True(player.activeSelf);

        // muerto is static and outlives the reload, so the false check shows that the reloaded
        // level clears it.
        Application.LoadLevel("flapy bird");
        Engine.Step();
        Engine.Run(601, 1);
        Assert.False(DESACTIVARCOMPO_JUGADOR.muerto);
        // A speed of 0.14 again matches the one-second offset checked at the start.
        Assert.Equal(0.14f, background.speed);
        Assert.True(death.Animfondo.enabled);
        Assert.True(difficulty.DificultadesSPam[0].activeSelf);
        Assert.True(shield.enabled);
    }

    /// <summary>
    /// The same vehicle hit in both editions: the bird is deactivated and PARARTIEMPO is set either
    /// way, but the kill collider stays enabled only when gratis is false.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AVehicleTakesThePlayerAwayAndTheFreeEditionDropsTheKillCollider(bool free)
    {
        Scene("flapy bird", Level);
        // gratis is set after the scene is built but before the first step, so the level's scripts
        // see it from their first frame.
        TIPODEAPLICACION_JUEGO.gratis = free;
        Engine.Step();
        Touch("camion", "VEHICULOS");
        Assert.False(player.activeSelf);
        Assert.Equal(!free, death.GetComponent<CircleCollider2D>().enabled);
        Assert.True(DIFICULTAD_JUEGO.PARARTIEMPO);
    }

    [Fact]
    public void PauseShowsItsPanelOnAHit()
    {
        // pause is captured by the builder lambda, so after the reload it holds whatever the
        // builder last assigned.
        pausa pause = null;
        Scene("flapy bird", () =>
        {
            GameObject bird = Make("player");
            bird.AddComponent<Animator>();
            bird.AddComponent<CircleCollider2D>();
            pause = bird.AddComponent<pausa>();
            pause.player = bird;
            // The panel starts inactive, so finding it active proves the hit opened it.
            pause.pause = Make("PAUSA", active: false);
        });
        Engine.Step();
        // A MISILALJUGADOR hit opens the panel and stops the bird's animation but keeps its
        // collider. An AVION hit then turns the collider off while timeScale stays 1.
        Touch("MISILALJUGADOR");
        Assert.True(pause.pause.activeSelf);
        Assert.False(pause.player.GetComponent<Animator>().enabled);
        Assert.True(pause.GetComponent<CircleCollider2D>().enabled);
        Touch("AVION");
        Assert.False(pause.GetComponent<CircleCollider2D>().enabled);
        Assert.Equal(1, Time.timeScale);

        // After a fresh load, a single BOMBAPREFAB hit both opens the panel and disables the
        // collider.
        Engine.LoadScene("flapy bird");
        Engine.Step();
        Touch("BOMBAPREFAB");
        Assert.True(pause.pause.activeSelf);
        Assert.False(pause.GetComponent<CircleCollider2D>().enabled);
    }

    /// <summary>
    /// The bar follows vida. At 25000, half of the 50000 the rocket test starts from, the bar's x
    /// scale is 0.5 and its colour is green; at 1000 it turns red. One energy ball then takes 3500,
    /// so vida goes from 1000 to -2500, the boss object is destroyed and the spawner flags come
    /// back.
    /// </summary>
    [Fact]
    public void BossHealthBarShowsHitsAndItsDeathBringsTheSpawnersBack()
    {
        HEALTHENEMY boss = null;
        GameObject ball = null;
        Scene("flapy bird", () =>
        {
            LevelObjects();
            GameObject mostro = Make("MOSTRO");
            mostro.tag = "Enemigo";
            mostro.AddComponent<CircleCollider2D>();
            boss = mostro.AddComponent<HEALTHENEMY>();
            boss.barravida = Make("barra");
            boss.barravida.AddComponent<SpriteRenderer>();
            boss.LLAMAANIMADA = Make("llama");
            boss.EXPLOSIONFINALDESTRUYE = Engine.Prefab("explosionfinal");
            boss.texturaexplosion0 = Engine.Prefab("textura");
            ball = Prefab("bola");
            // The energy-ball prefab carries the script that lowers the boss's vida on contact.
            ball.AddComponent<QUITARVIDAENEMIGOPORENERGIAS>();
        });
        Engine.Step();
        // The flame starts hidden and is expected to show once the bar is at half.
        Assert.False(boss.LLAMAANIMADA.activeSelf);
        // Both spawner flags are cleared here, so their later true values can only come from the
        // boss's death.
        Spawner.activars = SPAWERMISILES.activarmisi = false;
        // vida is static and written directly before each touch, so the bar checks read from these
        // exact values.
        HEALTHENEMY.vida = 25000;
        Touch("misil");
        Assert.Equal(0.5f, boss.barravida.transform.localScale.x);
        Assert.True(boss.LLAMAANIMADA.activeSelf);
        Assert.Equal(Color.green, boss.barravida.GetComponent<SpriteRenderer>().material.color);
        HEALTHENEMY.vida = 1000;
        Touch("misil");
        Assert.Equal(Color.red, boss.barravida.GetComponent<SpriteRenderer>().material.color);
        Assert.True(DIFICULTAD_JUEGO.vivo);

        Spawn(ball);
        Engine.Step();
        Engine.Step();
        Assert.Equal(-2500, HEALTHENEMY.vida);
        Assert.Null(GameObject.Find("MOSTRO"));
        Assert.True(HEALTHENEMY.muerto);
        Assert.True(Spawner.activars && SPAWERMISILES.activarmisi);
        Assert.False(DIFICULTAD_JUEGO.vivo);
        Assert.Equal(1, Count("explosionfinal(Clone)"));
        // The vibration is visible only as a line in the engine log.
        Assert.Contains("Handheld.Vibrate", Engine.Logs);
    }

    LLAMARENEMIGOFINAL ending;
    GameObject finalBoss;

    /// <summary>
    /// Scene builder for the final-boss tests. LevelObjects supplies the named sounds and the
    /// camera shaker, and ending sits at x 20 with a collider. finalBoss starts inactive; its
    /// VIDAMOSTROFINAL points back at ending, and ending's mostrofinal points at finalBoss.
    /// </summary>
    void FinalLevel()
    {
        LevelObjects();
        ending = Add<LLAMARENEMIGOFINAL>("LLAMARENEMIGOFINAL");
        ending.gameObject.AddComponent<CircleCollider2D>();
        ending.transform.position = new Vector3(20, 0, 0);
        finalBoss = Make("MOSTROFINAL", active: false);
        finalBoss.tag = "Enemigofinal";
        finalBoss.AddComponent<CircleCollider2D>();
        finalBoss.AddComponent<VIDAMOSTROFINAL>().ESCENAFINAL = ending;
        ending.mostrofinal = finalBoss;
        ending.portal = Make("portal", active: false);
        ending.portal.AddComponent<Animator>();
        ending.alerta = Make("alerta");
        ending.Pantallafinal = Make("pantallafinal");
        ending.AUDIOCAMARA = Sound("musica");
        ending.todo = new[] { Make("hud"), Make("controles") };
    }

    /// <summary>
    /// A MOSTROFINAL-tagged object spawned on ending at x 20 raises the alert, opens the portal and
    /// moves the camera shaker off the origin. About a second later, the boss is active, the alert
    /// is gone and the alert sound is playing.
    /// </summary>
    [Fact]
    public void TheFinalBossArrivesThroughThePortal()
    {
        Scene("flapy bird", FinalLevel);
        Engine.Step();
        Assert.False(ending.alerta.activeSelf);
        Assert.False(ending.Pantallafinal.activeSelf);
        Spawn(Prefab("llegada", "MOSTROFINAL"), 20);
        Engine.Step();
        Assert.True(ending.alerta.activeSelf);
        Assert.True(ending.portal.activeSelf);
        Assert.NotEqual(Vector3.zero, GameObject.Find("TEMBLAR CAMARA").transform.position);
        Run(1.1f);
        Assert.True(finalBoss.activeSelf);
        Assert.False(ending.alerta.activeSelf);
        Assert.True(GameObject.Find("SONIDOALERTA").GetComponent<AudioSource>().isPlaying);
    }

    /// <summary>
    /// Health starts at 100000 and each rocket hit takes 2500, so 39 hits leave 100000 - 39 × 2500
    /// = 2500 and the fortieth removes the boss. Each hit drops one pickup, which gives 40. About
    /// five seconds after the death, the end screen shows while the alert, music, HUD and ending
    /// object are off.
    /// </summary>
    [Fact]
    public void TheFinalBossHitUntilItsHealthIsGoneGoesAndTheEndingPlays()
    {
        GameObject rocket = null;
        Scene("flapy bird", () => { FinalLevel(); rocket = Rocket(new[] { Engine.Prefab("pickup") }); });
        // The boss is activated and the music started by hand, so the ending's effect on both can
        // be seen.
        finalBoss.SetActive(true);
        ending.AUDIOCAMARA.Play();
        Engine.Step();
        Assert.Equal(100000, VIDAMOSTROFINAL.VidaMostroFinal);
        // One rocket and one step per hit; the same prefab is spawned again each time.
        for (int hit = 0; hit < 39; hit++) { Spawn(rocket); Engine.Step(); }
        Assert.Equal(2500, VIDAMOSTROFINAL.VidaMostroFinal);
        Assert.NotNull(GameObject.Find("MOSTROFINAL"));
        Spawn(rocket);
        Engine.Step();
        Engine.Step();
        Assert.Null(GameObject.Find("MOSTROFINAL"));
        Assert.True(ending.alerta.activeSelf);
        Assert.True(ending.portal.GetComponent<Animator>().enabled);
        Assert.Equal(40, Count("pickup(Clone)"));
        Run(5.1f);
        Assert.True(ending.Pantallafinal.activeSelf);
        Assert.False(ending.alerta.activeSelf);
        Assert.False(ending.AUDIOCAMARA.isPlaying);
        Assert.All(ending.todo, o => Assert.False(o.activeSelf));
        Assert.False(ending.gameObject.activeSelf);
    }

    /// <summary>
    /// A normal energy ball takes 5500 from the final boss and the giant one takes 50000, which
    /// leaves it alive at 44500. The giant also clears an ordinary MOSTRO it overlaps. After about
    /// a second, its MUSHOBOMBA appears at the marker (0, 5, 0), and two seconds later the giant
    /// ball is gone.
    /// </summary>
    [Fact]
    public void EnergyBallsHurtBossesAndTheGiantOneExplodes()
    {
        GameObject ball = null, giant = null, enemy = null;
        Scene("flapy bird", () =>
        {
            FinalLevel();
            Sound("SONIDOEXPLOSIONBOMBAGRANDETOTAL");
            // This marker's position is what the MUSHOBOMBA clone is expected to take.
            Make("PUNTOEXPLOSIONMUSHOBOMBA").transform.position = new Vector3(0, 5, 0);
            ball = Prefab("bola");
            ball.AddComponent<QUITARVIDAENEMIGOPORENERGIAS>();
            giant = Prefab("bolagigante");
            // The Animator starts disabled and is handed to the blast script as its explosion
            // animation.
            giant.AddComponent<Animator>().enabled = false;
            EXPLOTARBOLAENERGIAGINATE blast = giant.AddComponent<EXPLOTARBOLAENERGIAGINATE>();
            blast.animexplotarbolagigante = giant.GetComponent<Animator>();
            blast.MUSHOBOMBA = Engine.Prefab("MUSHOBOMBA");
            enemy = Prefab("MOSTRO", "Enemigo");
        });
        finalBoss.SetActive(true);
        Engine.Step();
        Spawn(ball);
        Engine.Step();
        Assert.Equal(100000 - 5500, VIDAMOSTROFINAL.VidaMostroFinal);
        Spawn(giant, 0, 0);
        Engine.Step();
        Assert.Equal(94500 - 50000, VIDAMOSTROFINAL.VidaMostroFinal);
        Assert.NotNull(GameObject.Find("MOSTROFINAL"));
        Spawn(enemy, 0, 0);
        Engine.Step();
        Assert.Equal(0, Count("MOSTRO(Clone)"));
        Run(1.1f);
        Assert.Equal(new Vector3(0, 5, 0), GameObject.Find("MUSHOBOMBA(Clone)").transform.position);
        Run(2f);
        Assert.Equal(0, Count("bolagigante(Clone)"));
    }
}
