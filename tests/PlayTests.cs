/*
 * Tests movement, firing, pickups, scoring and the fall-and-reload flow of the play scene. Each
 * test builds only the components it needs inside Scene, drives input through Engine.SetAxis and
 * Engine.PressButton, and advances with Engine.Step or Run. It then reads positions, velocities,
 * clone counts and the static Score.score. Several tests reuse Rocket and LevelObjects from Game,
 * because the rocket and destroyer scripts look up the named objects it creates.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Game
{
    [Fact]
    public void KeyboardFlightMovesAndFlipsTheBirdItsShooterAndMissilePivot()
    {
        volar bird = null;
        IGUALARPOSICION follower = null;
        Scene("flapy bird", () =>
        {
            bird = Add<volar>("player");
            Sound("aleteo", bird.gameObject);
            bird.sonidopagaro = AudioClip.Create("aleteo", 10, 1, 44100, false);
            bird.disparador = Make("disparador");
            bird.Girarmisil = Make("Girarmisil");
            follower = Add<IGUALARPOSICION>("copia");
            follower.player = bird.gameObject;
        });
        // With Horizontal 1 and Vertical 0.5, one step moves the bird 0.9 on x and 0.45 on y, so
        // the vertical move scales with the axis in the same way. Facing right gives an x scale of
        // 1.455918.
        Engine.SetAxis("Horizontal", 1);
        Engine.SetAxis("Vertical", 0.5f);
        Engine.Step();
        Assert.Equal(0.9f, bird.transform.position.x, 3);
        Assert.Equal(0.45f, bird.transform.position.y, 3);
        Assert.Equal(1.455918f, bird.transform.localScale.x);
        Assert.True(bird.GetComponent<AudioSource>().isPlaying);

        // Reversing the horizontal axis brings x back to 0, while the unchanged vertical axis adds
        // another 0.45 to reach 0.9. The bird, shooter and missile pivot all flip to a negative x
        // scale.
        Engine.SetAxis("Horizontal", -1);
        Engine.Step();
        Assert.Equal(0f, bird.transform.position.x, 3);
        Assert.Equal(0.9f, bird.transform.position.y, 3);
        Assert.Equal(-1.455918f, bird.transform.localScale.x);
        Assert.Equal(-1f, bird.disparador.transform.localScale.x);
        Assert.Equal(-1f, bird.Girarmisil.transform.localScale.x);
        // The follower matches the flipped scale only after one more step.
        Engine.Step();
        Assert.Equal(-1.455918f, follower.transform.localScale.x);
    }

    [Fact]
    public void TouchStickMovesAndFlipsTheBird()
    {
        MOVERTOUCH bird = null;
        Scene("flapy bird", () =>
        {
            bird = Add<MOVERTOUCH>("player");
            Sound("aleteo", bird.gameObject);
            bird.velocidad = 10;
            bird.disparador = Make("disparador");
            bird.Girarmisil = Make("Girarmisil");
        });
        // With velocidad 10 and a full axis, one second moves the bird 5 on x.
        Engine.SetAxis("Horizontal", 1);
        Engine.Run(1);
        Assert.Equal(5f, bird.transform.position.x, 2);
        Assert.Equal(1f, bird.disparador.transform.localScale.x);
        Engine.SetAxis("Horizontal", -1);
        Engine.SetAxis("Vertical", -1);
        // One step with Vertical -1 moves y to -0.1, and a left axis flips only the x scale of the
        // bird.
        Engine.Step();
        Assert.Equal(-0.1f, bird.transform.position.y, 3);
        Assert.Equal(new Vector3(-1.455918f, 1.455918f, 1.455918f), bird.transform.localScale);
        Assert.Equal(-1f, bird.disparador.transform.localScale.x);
        Assert.Equal(-1f, bird.Girarmisil.transform.localScale.x);
    }

    [Fact]
    public void PickupsMissilesAndEnergyBallsMoveAndSpritesGetTheirOrder()
    {
        // One step shows the missile's trail emitting, the missile up 0.1, the sprite at sorting
        // order 5 and the ball still at rest. After a second, the pushed pickup moves left at -0.3
        // and the ball moves at its velocid of 4.
        Rigidbody2D life = null, ball = null;
        MissileMove missile = null;
        SpriteRenderer sprite = null;
        Scene("flapy bird", () =>
        {
            life = Add<Rigidbody2D>("vida");
            Add<fuerzavida>("empuje").vida = life.gameObject;
            missile = Add<MissileMove>("misil");
            Make("estela", missile.gameObject).AddComponent<ParticleEmitter>();
            ball = Add<Rigidbody2D>("bola");
            ball.gameObject.AddComponent<VELOCIDADENERGIA>().velocid = 4;
            sprite = Add<SpriteRenderer>("sprite");
            sprite.gameObject.AddComponent<LayerOrder>().Order = 5;
        });
        Engine.Step();
        Assert.True(missile.transform.GetChild(0).GetComponent<ParticleEmitter>().emit);
        Assert.Equal(0.1f, missile.transform.position.y, 3);
        Assert.Equal(5, sprite.sortingOrder);
        Assert.Equal(0f, ball.velocity.x);
        Engine.Run(1);
        Assert.Equal(-0.3f, life.velocity.x, 2);
        Assert.True(life.transform.position.x < 0);
        Assert.Equal(4f, ball.velocity.x);
        Assert.True(missile.transform.position.x < 0);
    }

    [Fact]
    public void GunFiresARocketTheWayTheBirdFaces()
    {
        Gun gun = null;
        Scene("flapy bird", () =>
        {
            GameObject bird = Make("player");
            gun = Add<Gun>("disparador");
            Sound("disparo", gun.gameObject);
            gun.player = bird;
            // body: true gives the misil prefab the Rigidbody2D that the gun launches.
            gun.rocket = new[] { Prefab("misil", body: true).GetComponent<Rigidbody2D>() };
        });
        Engine.Step();
        Assert.Equal(0, Count("misil(Clone)"));
        // One rocket per press; the two steps in between let the first shot settle before the bird
        // is turned.
        Engine.PressButton("Fire1");
        Engine.Step();
        Engine.Step();
        gun.player.transform.localScale = new Vector3(-1, 1, 1);
        Engine.PressButton("Fire1");
        Engine.Step();
        float[] speeds = Object.FindObjectsOfType<Rigidbody2D>().Select(r => r.velocity.x).ToArray();
        // Facing right fires at 20 on x; a negative x scale on the bird fires at -20.
        Assert.Equal(new[] { 20f, -20f }, speeds);
    }

    [Fact]
    public void EnemyStartsFiringBurstsAfterActivarDispararDelay()
    {
        ENEMIGODISPARACION firing = null;
        Scene("flapy bird", () =>
        {
            GameObject enemy = Make("ENEMIGO");
            enemy.AddComponent<Animator>();
            Sound("motor", enemy);
            // ActivarDisparar sets off the firing: nothing happens by 4.9 seconds, and by 5.1
            // seconds the movimientoverti trigger and the engine sound have started.
            enemy.AddComponent<ActivarDisparar>();
            firing = enemy.AddComponent<ENEMIGODISPARACION>();
            firing.enabled = false;
            firing.TiempoMetralletaMAX = 0.5f;
            firing.tiempoesperaparadisparar = 1;
            firing.AnguloDISPARO = 3;
            firing.Puntodisparoavion = Make("punto", enemy);
            // Slot 1 is left empty; the bala and balaabajo counts are expected to match.
            firing.BulletAviones = new[] { Prefab("bala", body: true).GetComponent<Rigidbody2D>(), null, Prefab("balaabajo", body: true).GetComponent<Rigidbody2D>() };
        });
        Run(4.9f);
        Assert.Empty(firing.GetComponent<Animator>().triggers);
        Run(0.2f);
        Assert.Equal(new[] { "movimientoverti" }, firing.GetComponent<Animator>().triggers);
        Assert.True(firing.GetComponent<AudioSource>().isPlaying);
        Assert.False(firing.enabled);
        Run(2f);
        Assert.True(Count("bala(Clone)") >= 1);
        Assert.Equal(Count("bala(Clone)"), Count("balaabajo(Clone)"));
        Rigidbody2D down = GameObject.Find("balaabajo(Clone)").GetComponent<Rigidbody2D>();
        // The downward bullet flies at -10 on x, and its y velocity of -3 equals AnguloDISPARO.
        Assert.Equal(-10f, down.velocity.x);
        Assert.Equal(-3f, down.velocity.y);
        int fired = Count("bala(Clone)");
        // Three more seconds must add bullets, so the bursts repeat.
        Run(3f);
        Assert.True(Count("bala(Clone)") > fired);
    }

    [Fact]
    public void RocketScoresExplodesAndRemovesWhatItHits()
    {
        GameObject rocket = null, plane = null, balloon = null;
        Scene("flapy bird", () =>
        {
            LevelObjects();
            rocket = Rocket(new GameObject[0]);
            plane = Prefab("AVION");
            balloon = Prefab("GLOBO");
        });
        // A rocket hitting an AVION scores 30 and leaves one explosion and one ui30 popup; a GLOBO
        // is removed without adding score.
        Spawn(plane);
        Spawn(rocket);
        Engine.Step();
        Assert.Equal(30, Score.score);
        Assert.Equal(0, Count("AVION(Clone)"));
        Assert.Equal(1, Count("explosion(Clone)"));
        Assert.Equal(1, Count("ui30(Clone)"));
        Spawn(balloon, 5);
        Spawn(rocket, 5);
        Engine.Step();
        Assert.Equal(30, Score.score);
        Assert.Equal(0, Count("GLOBO(Clone)"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RocketHitsOnAnEnemyTakeHealthAndEveryOtherHitDropsAPickupTheEditionAllows(bool free)
    {
        GameObject rocketPrefab = null, enemy = null;
        GameObject[] pickups = null;
        Scene("flapy bird", () =>
        {
            LevelObjects();
            pickups = Enumerable.Range(0, 13).Select(i => Engine.Prefab("p" + i)).ToArray();
            rocketPrefab = Rocket(pickups);
            enemy = Make("MOSTRO");
            enemy.tag = "Enemigo";
            enemy.AddComponent<CircleCollider2D>();
        });
        TIPODEAPLICACION_JUEGO.gratis = free;
        // The enemy alternates between x 0 and x 100, so a single rocket meets it on every other
        // step: 20 hits of 100 take 2000 off 50000.
        Spawn(rocketPrefab);
        for (int hit = 0; hit < 40; hit++)
        {
            enemy.transform.position = new Vector3(hit % 2 == 0 ? 0 : 100, 0, 0);
            Engine.Step();
        }
        Assert.Equal(50000 - 20 * 100, HEALTHENEMY.vida);
        // The score is only bounded, between 20 and 20 × 39.
        Assert.InRange(Score.score, 20, 20 * 39);
        Assert.Equal(20, Count("explosion0(Clone)"));
        int[] dropped = Enumerable.Range(0, 13).Select(i => Count("p" + i + "(Clone)")).ToArray();
        // These four prefab slots must never drop in the free edition. The full edition drops 10
        // pickups from 20 hits, one per two hits, and must include at least one of them.
        int kept = dropped[3] + dropped[4] + dropped[9] + dropped[12];
        if (free) { Assert.Equal(0, kept); Assert.InRange(dropped.Sum(), 1, 9); }
        else { Assert.True(kept > 0); Assert.Equal(10, dropped.Sum()); }
    }

    [Fact]
    public void DestroyerScoresEachMatchAndImpactsExplode()
    {
        GameObject tube = null, bullet = null, plane = null, misil = null, enemy = null;
        Scene("flapy bird", () =>
        {
            LevelObjects();
            GameObject wall = Make("DESTRUIRCOSAS");
            wall.AddComponent<CircleCollider2D>();
            wall.AddComponent<DESTRUIRCOSAS>().explosion = Engine.Prefab("explosion");
            GameObject hit = Make("impacto", active: true);
            hit.transform.position = new Vector3(50, 0, 0);
            hit.AddComponent<CircleCollider2D>();
            hit.AddComponent<EXPLOSIONIMPACTOENEMIGOSMOSTROS>().explosion = Engine.Prefab("fuego");
            hit.AddComponent<INSTANCIAREXPLOSION>().texturaexplosion = Engine.Prefab("textura");
            tube = Prefab("tubo");
            bullet = Prefab("bala", "BALASAVION");
            plane = Prefab("AVION", "VEHICULOS");
            misil = Prefab("misil");
            enemy = Prefab("MOSTRO", "Enemigofinal");
        });
        // The destroyer scores 30 for a tubo, 5 for a BALASAVION bullet and 60 for a VEHICULOS
        // plane, giving 30, 35 and 95, and it removes each of them.
        Spawn(tube);
        Engine.Step();
        Assert.Equal(30, Score.score);
        Assert.True(GameObject.Find("AUIDIODESTRUIRCOSAS").GetComponent<AudioSource>().isPlaying);
        Spawn(bullet);
        Engine.Step();
        Assert.Equal(35, Score.score);
        Spawn(plane);
        Engine.Step();
        Assert.Equal(95, Score.score);
        Assert.Equal(0, Count("tubo(Clone)") + Count("bala(Clone)") + Count("AVION(Clone)"));
        Assert.Equal(4, Count("explosion(Clone)"));

        // A misil and an Enigofinal-tagged enemy meet the impact object at x 50; each impact
        // script then makes one clone.
        Spawn(misil, 50);
        Spawn(enemy, 50);
        Engine.Step();
        Assert.Equal(1, Count("textura(Clone)"));
        Assert.Equal(1, Count("fuego(Clone)"));
    }

    [Fact]
    public void RemoverTakesWhatFallsAndReloadsTheSceneAfterThePlayer()
    {
        CameraFollow follow = null;
        GameObject stone = null;
        Scene("flapy bird", () =>
        {
            GameObject camera = Make("Main Camera");
            camera.tag = "MainCamera";
            follow = camera.AddComponent<CameraFollow>();
            Make("barra").tag = "HealthBar";
            GameObject water = Make("agua");
            water.AddComponent<CircleCollider2D>();
            water.AddComponent<Remover>().splash = Engine.Prefab("splash");
            GameObject bird = Make("player");
            bird.tag = "Player";
            bird.transform.position = new Vector3(5, 3, 0);
            bird.AddComponent<CircleCollider2D>();
            stone = Prefab("piedra");
        });
        Engine.Step();
        // The camera starts on the bird at (5, 3, 0).
        Assert.Equal(new Vector3(5, 3, 0), follow.transform.position);
        Spawn(stone);
        // A falling stone in the water makes one splash and is removed.
        Engine.Step();
        Assert.Equal(1, Count("splash(Clone)"));
        Assert.Equal(0, Count("piedra(Clone)"));

        // Moving the bird into the water stops the camera follow and removes the health bar and
        // the bird.
        GameObject.Find("player").transform.position = Vector3.zero;
        Engine.Step();
        Assert.False(follow.enabled);
        Assert.Null(GameObject.FindGameObjectWithTag("HealthBar"));
        Assert.Null(GameObject.Find("player"));
        // About two seconds later, the reloaded scene has a following camera and a bird again, and
        // none of the earlier splash.
        Run(2.1f);
        Assert.True(GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled);
        Assert.NotNull(GameObject.Find("player"));
        Assert.Equal(0, Count("splash(Clone)"));
    }
}
