/*
 * Checks the on-screen counters, the game-over and pause buttons, the resurrection and
 * life-purchase menus, store purchases and interstitial ads, each in a freshly loaded "flapy bird"
 * scene. GameOverScreen, ResurrectionScreens and AdsLevel build the objects inside the scene
 * builder and keep components in fields, so the test body can call their public methods. Saved
 * values go into PlayerPrefs before the scene loads, and statics are set after it.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Game
{
    [Fact]
    public void CountersShowScoreCoinsLivesAndCountdowns()
    {
        Text score = null, coins = null, ready = null, countdown = null, lives = null, allCoins = null, final = null, gameOverCoins = null, resurrection = null, livesShop = null;
        // Saved before the scene loads: 1500 coins show as "1500", and 7 lives show as "07" and
        // "VIDASx07".
        PlayerPrefs.SetInt("COINS", 1500);
        PlayerPrefs.SetInt("vidasx3", 7);
        Scene("flapy bird", () =>
        {
            score = Label("score"); score.gameObject.AddComponent<Score>();
            coins = Label("monedas"); coins.gameObject.AddComponent<monedas>();
            ready = Label("tiempoiniciar"); ready.gameObject.AddComponent<tiempoiniciar>();
            countdown = Label("contador"); countdown.gameObject.AddComponent<Animator>();
            countdown.gameObject.AddComponent<INICIARCONTADORPARTIDA>().sonidocontador = Sound("tic");
            lives = Label("vidas"); lives.gameObject.AddComponent<CONTADORRESURRECION>();
            allCoins = Label("coins"); allCoins.gameObject.AddComponent<NUEMERO_dE_COINS>();
            final = Label("final"); final.gameObject.AddComponent<SCOREFINALPANTALLA>();
            gameOverCoins = Label("monedasgameover");
            gameOverCoins.gameObject.AddComponent<pasarmonedasagameover>().sonidomoneda = Sound("moneda").gameObject;
            resurrection = Label("regresivo"); resurrection.gameObject.AddComponent<contador_regresivo_resureccion>();
            livesShop = Label("vidasshop");
            Add<LIFES>("lifes").text = livesShop;
        });
        // The labels must show the second values, 30 and 5, not the first ones, so they have to
        // refresh on later frames and not only on the first.
        Score.score = 99;
        monedas.moneda = 9;
        Engine.Step();
        Score.score = 30;
        monedas.moneda = 5;
        Engine.Step();
        Assert.Equal("score:30", score.text);
        Assert.Equal("x5", coins.text);
        Assert.Equal("5", ready.text);
        Assert.Equal("05", countdown.text);
        Assert.Equal("07", lives.text);
        Assert.Equal("1500", allCoins.text);
        Assert.Equal("score : 30", final.text);
        Assert.Equal("05", gameOverCoins.text);
        Assert.Equal("10", resurrection.text);
        Assert.Equal("VIDASx07", livesShop.text);
        // After 5 s the start labels switch to their ready text, and the resurrection count has
        // gone from "10" to "05".
        Run(5f);
        Assert.Equal("Ready", ready.text);
        Assert.Equal("READY >>>", countdown.text);
        Assert.Equal("05", resurrection.text);
        Run(4f);
        Assert.False(countdown.enabled);
        Assert.False(countdown.GetComponent<Animator>().enabled);
    }

    CONTINUAR restart;

    void GameOverScreen()
    {
        GameObject bird = Make("player");
        bird.AddComponent<MOVERTOUCH>();
        // The component sits on an object named "GAMEOVER", so later lookups find it by that name
        // after the level reloads.
        restart = Add<CONTINUAR>("GAMEOVER");
        restart.pajaro = bird;
        restart.dispa = Make("DISPARAR");
    }

    [Fact]
    public void GameOverRestartsTheLevelOrOpensWorldTwoAndPauseResumes()
    {
        BotonObservar watch = null;
        PAUSAR pause = null;
        Scene("flapy bird", () =>
        {
            GameOverScreen();
            watch = Add<BotonObservar>("observar");
            watch.gameover = restart.gameObject;
            watch.canvasespectador = Make("ESPECTADOR", active: false);
            pause = Add<PAUSAR>("pausar");
            pause.pausa = Make("PAUSA");
            pause.botonpausa = Make("BOTONPAUSA", active: false);
            pause.firetoc = Make("FIRE", active: false);
        });
        Engine.RegisterScene("flapy bird mundo2", () => Make("mundo2"));
        Engine.Step();
        // One step in, the bird's touch control is already disabled and the shooter hidden;
        // REINICIARNIVEL shows the shooter again later.
        Assert.False(restart.pajaro.GetComponent<MOVERTOUCH>().enabled);
        Assert.False(restart.dispa.activeSelf);

        watch.activarobservador();
        Assert.True(watch.canvasespectador.activeSelf);
        Assert.False(watch.gameover.activeSelf);
        watch.activargameover();
        Assert.False(watch.canvasespectador.activeSelf);
        Assert.True(watch.gameover.activeSelf);

        // Time is frozen first, so the call has to restore timeScale to 1 as well as swap the
        // pause menu for the pause button and fire control.
        Time.timeScale = 0;
        pause.continuarjugando();
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.pausa.activeSelf);
        Assert.True(pause.botonpausa.activeSelf && pause.firetoc.activeSelf);

        // A restart shows the shooter and counts one restart. The reload comes on the next step,
        // where level 0 is built again and its PAUSA object, made active by the builder, is back.
        restart.REINICIARNIVEL();
        Assert.True(restart.dispa.activeSelf);
        Assert.Equal(1, INTERTICIAL.NumReinicio);
        Engine.Step();
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(GameObject.Find("PAUSA").activeSelf);
        // Looked up by name because the reload replaced the earlier component. The scene
        // registered as "flapy bird mundo2" is expected as level 1 after the next step.
        GameObject.Find("GAMEOVER").GetComponent<CONTINUAR>().SEGUNDONIVEL();
        Engine.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("mundo2"));
    }

    RESURRECION resurrect;
    DERESURECCIONACOMPRAR menus;

    void ResurrectionScreens()
    {
        Player();
        player.AddComponent<MOVERTOUCH>();
        player.AddComponent<SpriteRenderer>();
        GameObject fondo = Make("fondo");
        fondo.AddComponent<SpriteRenderer>();
        resurrect = Add<RESURRECION>("resurreccion");
        Sound("resucitar", resurrect.gameObject);
        resurrect.PLAYER = player;
        resurrect.ACTIVARBURBU = Make("BURBUJA", active: false);
        resurrect.colisionadorpajaro = player.GetComponent<CircleCollider2D>();
        resurrect.ANIMFONDO = fondo.AddComponent<Animator>();
        resurrect.VELOCIDAD = fondo.AddComponent<Background>();
        resurrect.TOUCHDISAPRAR = Make("TOUCH", active: false);
        resurrect.MENURESURECCION = Make("MENURESURECCION", active: false);
        resurrect.SHOP = Make("SHOP");
        resurrect.UI_COMPRARCON_CON_COINS = Make("COMPRAR", active: false);
        resurrect.UI_INSUFICIENTE_COINS = Make("INSUFICIENTE", active: false);
        resurrect.MENU_COMPRA_SATISFACTORIA = Make("EXITO", active: false);
        resurrect.BUTTON_PAUSA = Make("BOTONPAUSA", active: false);
        // The blink timing lets the test see the sprite hidden at 0.6 s, then shown again with the
        // bubble gone by 2.1 s.
        resurrect.tiempitodespabilaspriterender = 0.5f;
        resurrect.numerodeciclos = 2;
        menus = Add<DERESURECCIONACOMPRAR>("menus");
        menus.MenuResurreccion = resurrect.MENURESURECCION;
        menus.MenuCompras = Make("MENUCOMPRAS", active: false);
        menus.GAMEOVER = gameOver;
        menus.SHOP = resurrect.SHOP;
    }

    [Fact]
    public void WithSavedLivesTheBirdResurrectsAndSpendsOne()
    {
        // With two saved lives, leaving game over opens the resurrection menu instead of the
        // purchase menu, and resurrecting spends one life, leaving 1.
        PlayerPrefs.SetInt("vidasx3", 2);
        Scene("flapy bird", ResurrectionScreens);
        Add<LIFES>("lifes").text = Label("vidas");
        Engine.Step();
        DIFICULTAD_JUEGO.PARARTIEMPO = true;
        player.SetActive(false);
        menus.degameover_a_comprasoresurrecion_validado();
        Assert.True(resurrect.MENURESURECCION.activeSelf);
        Assert.False(gameOver.activeSelf);
        Assert.True(PAUSAOGAMEOVER.detene);
        menus.cerrar_resureccion();
        Assert.True(gameOver.activeSelf);
        Assert.False(PAUSAOGAMEOVER.detene);

        resurrect.RESURECCION();
        Assert.Equal(1, PlayerPrefs.GetInt("vidasx3"));
        Assert.True(player.activeSelf);
        Assert.True(player.GetComponent<MOVERTOUCH>().enabled);
        Assert.False(DIFICULTAD_JUEGO.PARARTIEMPO);
        Assert.Equal(0.14f, resurrect.VELOCIDAD.speed);
        Assert.True(resurrect.ACTIVARBURBU.activeSelf);
        Run(0.6f);
        Assert.False(player.GetComponent<SpriteRenderer>().enabled);
        Run(1.5f);
        Assert.True(player.GetComponent<SpriteRenderer>().enabled);
        Assert.False(resurrect.ACTIVARBURBU.activeSelf);
    }

    [Fact]
    public void WithoutLivesThePurchaseMenuOpens()
    {
        // No lives are saved in the fresh prefs folder, so GetInt reads 0 and the same call opens
        // the purchase menu; decompras_a_shop then shows the shop.
        Scene("flapy bird", ResurrectionScreens);
        menus.degameover_a_comprasoresurrecion_validado();
        Assert.True(menus.MenuCompras.activeSelf);
        Assert.False(menus.MenuResurreccion.activeSelf);
        menus.decompras_a_shop();
        Assert.True(menus.SHOP.activeSelf);
    }

    /// <summary>
    /// Each row gives the edition, the saved coins and whether a life is affordable (0) or not
    /// (-1). The free edition costs 1500 coins and the paid one 100, so 1500 and 100 leave 0 coins,
    /// while 1499 and 99 show the not-enough panel.
    /// </summary>
    [Theory]
    [InlineData(true, 1500, 0)]
    [InlineData(false, 100, 0)]
    [InlineData(true, 1499, -1)]
    [InlineData(false, 99, -1)]
    public void ALifeIsBoughtWithCoinsOrNotEnoughShows(bool free, int coins, int left)
    {
        PlayerPrefs.SetInt("COINS", coins);
        Scene("flapy bird", ResurrectionScreens);
        TIPODEAPLICACION_JUEGO.gratis = free;
        resurrect._ITEM_COINS();
        Assert.Equal(left == 0, resurrect.UI_COMPRARCON_CON_COINS.activeSelf);
        Assert.Equal(left != 0, resurrect.UI_INSUFICIENTE_COINS.activeSelf);
        if (left != 0) return;
        resurrect.COMPRAR_VIDA_X_1_CON_COINS();
        Assert.Equal(1, PlayerPrefs.GetInt("vidasx3"));
        Assert.Equal(0, PlayerPrefs.GetInt("COINS"));
        Assert.True(resurrect.MENU_COMPRA_SATISFACTORIA.activeSelf);
    }

    void AdsLevel(bool free)
    {
        GameOverScreen();
        Add<TIPODEAPLICACION_JUEGO>("tipo").AplicacionGratis = free;
        Add<INTERTICIAL>("interticial").GAMEOVER = restart.gameObject;
        Add<REMOVE_ADS>("removeads").ADS = Make("ADS");
        Add<Purchaser>("compras");
    }

    [Fact]
    public void PurchasesAreRefusedUnpaidAndAnApprovedOneAddsLivesOrRemovesAds()
    {
        Scene("flapy bird", () => AdsLevel(true));
        Engine.Step();
        // Taken from the loaded scene because AdsLevel keeps no reference; after the first step
        // the store has logged its initialisation.
        Purchaser store = Object.FindObjectsOfType<Purchaser>()[0];
        Assert.Contains("OnInitialized: PASS", Engine.Logs);
        // No product is approved yet, so each consumable ID logs an attempt and a failure; the
        // test expects twelve of each.
        foreach (string id in Purchaser.kProductIDConsumable) store.BuyConsumable(id);
        Assert.Equal(12, Engine.Logs.FindAll(l => l.StartsWith("Purchasing product asychronously")).Count);
        Assert.Equal(12, Engine.Logs.FindAll(l => l.StartsWith("OnPurchaseFailed: FAIL")).Count);
        // An ID outside the consumables is refused without a purchase, and the lives stay at 0.
        store.BuyConsumable("nonconsumable");
        Assert.Contains("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase", Engine.Logs);
        Assert.Equal(0, PlayerPrefs.GetInt("vidasx3"));

        // An approved "vidasx20" adds 20 lives. Calling again with the same ID leaves the count at
        // 20.
        UnityPurchasing.Approve("vidasx20");
        store.BUYMyNewProductx20("vidasx20");
        Assert.Equal(20, PlayerPrefs.GetInt("vidasx3"));
        store.BUYMyNewProductx20("vidasx20");
        Assert.Equal(20, PlayerPrefs.GetInt("vidasx3"));
        // The lives label is added now, so its next step shows the total: 20 plus the 20 from the
        // approved "vidasx20pago" gives "VIDASx40".
        Text lives = Label("vidas");
        Add<LIFES>("lifes").text = lives;
        Engine.Step();
        UnityPurchasing.Approve("vidasx20pago");
        store.BuyConsumable("vidasx20pago");
        Engine.Step();
        Assert.Equal("VIDASx40", lives.text);

        Assert.True(GameObject.Find("ADS").activeSelf);
        // After ads are removed, REMOVE is saved as 1. After five restarts and a death, the ADS
        // object is gone, no interstitial has shown and the restart count is back at 0.
        UnityPurchasing.Approve("removeads");
        store.REMOVERADS("removeads");
        Assert.Equal(1, PlayerPrefs.GetInt("REMOVE"));
        RestartFiveTimesThenDie();
        Assert.Null(GameObject.Find("ADS"));
        Assert.Equal(0, GoogleMobileAds.Api.EasyGoogleMobileAds.GetInterstitialManager().shown);
        Assert.Equal(0, INTERTICIAL.NumReinicio);
    }

    void RestartFiveTimesThenDie()
    {
        // CONTINUAR is looked up by name on each pass, because the step after each restart loads
        // the level again.
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("GAMEOVER").GetComponent<CONTINUAR>().REINICIARNIVEL();
            Engine.Step();
        }
        // The death flag is raised only after the fifth restart, and one more step lets the
        // scene's components see it.
        DESACTIVARCOMPO_JUGADOR.muerto = true;
        Engine.Step();
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 0)]
    public void TheFreeEditionShowsAnInterstitialAtTheFifthRestartAfterADeath(bool free, int shown)
    {
        Scene("flapy bird", () => AdsLevel(free));
        Engine.Step();
        Assert.True(GameObject.Find("ADS").activeSelf);
        RestartFiveTimesThenDie();
        Assert.Equal(shown, GoogleMobileAds.Api.EasyGoogleMobileAds.GetInterstitialManager().shown);
        Assert.Equal(free ? 0 : 5, INTERTICIAL.NumReinicio);
    }
}
