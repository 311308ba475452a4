/*
 * Base class for the level tests; it builds the objects the game scripts expect to find in the
 * scene. LevelObjects creates the named sound sources and markers. Player calls LevelObjects, then
 * builds the tagged bird with its shield component and every object that component is wired to,
 * and stores player, gameOver and shield for the tests. Touch spawns a tagged prefab and steps
 * once. Rocket returns a misil prefab with a rigid body and the Rocket component, wired to its
 * explosion, score and pickup prefabs.
 */
using UnityEngine;

/// <summary>The level's shared pieces, named as the scripts Find them and wired as the editor would.</summary>
public abstract class Game : World
{
    /// <summary>
    /// Filled by Player; null in tests that never call it.
    /// </summary>
    protected activarburbuja shield;
    protected GameObject player, gameOver;

    /// <summary>The sounds and markers the level's scripts look up by name.</summary>
    protected static void LevelObjects()
    {
        foreach (string name in new[] { "audioexplosion", "SONIDOLLEGADAMOSTROS", "SONIDOALERTA", "SONIDOBURBUJARAYO", "SONIDOBURBUJAFUEGO", "SONIDOBURBUJAFUEGO1", "SONIDOBURBUJAJAULA", "sonarquitarburbuja", "Main Camera", "AUIDIODESTRUIRCOSAS" })
            Sound(name);
        // The camera shaker that the final-boss arrival is expected to move off the origin.
        Make("TEMBLAR CAMARA").AddComponent<TEMBLARCAMARA>();
        Make("crearenemigo").transform.position = new Vector3(10, 0, 0);
        Make("instanciarexplosion");
    }

    /// <summary>The bird with its shield and pickups (activarburbuja) and the game-over panel.</summary>
    protected void Player()
    {
        LevelObjects();
        player = Make("player");
        player.tag = "Player";
        player.AddComponent<CircleCollider2D>();
        player.AddComponent<Animator>();
        gameOver = Make("GAMEOVER");
        shield = player.AddComponent<activarburbuja>();
        // The bubble is a child of the bird and starts inactive.
        shield.burbuja = Make("burbuja", player, false);
        shield.activargameover = gameOver;
        shield.sonarburbuja = Sound("sonarburbuja").gameObject;
        shield.Alerta = Make("ALERTA", active: false);
        shield.ENEMIGOPLATILLO = new[] { Prefab("PLATILLO") };
        shield.Jualaplayer = Make("JAULAPLAYER");
        shield.ACTIVARBUTTONJAULA = Make("BUTTONJAULA");
        shield.ACTIVARBUTTONRAYOS = Make("BUTTONRAYOS");
        shield.ACTIVARBUTTONFUEGOS = Make("BUTTONFUEGOS");
        shield.ACTIVARBUTTONENERGIA = Make("BUTTONENERGIA");
        shield.ACTIVARBUTTONENERGIAGRANDE = Make("BUTTONENERGIAGRANDE");
        GameObject alert = Make("COMPONENTESALERTA");
        ACTIVARALERTA bars = alert.AddComponent<ACTIVARALERTA>();
        // The alert bars share the shield's ALERTA object, so both components switch the same
        // panel.
        bars.alerta = shield.Alerta;
        bars.sonidoalaerta = Sound("sonidoalerta", alert);
        shield.ACTIVECOMPONENTESDEALERTA = alert.transform;
    }

    /// <summary>Something that touches the bird this frame.</summary>
    protected static GameObject Touch(string name, string tag = "Untagged")
    {
        // The step means this frame's collision has been handled when Touch returns, so callers
        // assert straight after it.
        GameObject thing = Spawn(Prefab(name, tag));
        Engine.Step();
        return thing;
    }

    protected static GameObject Rocket(GameObject[] pickups)
    {
        // body: true gives the prefab a Rigidbody2D, which the gun test reads from the same kind
        // of prefab.
        GameObject prefab = Prefab("misil", body: true);
        Rocket rocket = prefab.AddComponent<Rocket>();
        rocket.explosion = Engine.Prefab("explosion");
        rocket.explosion0 = Engine.Prefab("explosion0");
        rocket.ESpecialEnemyfinal = Engine.Prefab("especial");
        rocket.UI_PONTI30 = Engine.Prefab("ui30");
        // vida holds the pickup prefabs that a hit on an enemy may drop.
        rocket.vida = pickups;
        return prefab;
    }
}
