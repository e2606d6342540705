// Plays the engine's part: lays out the game's three scenes in code and runs their frames.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// Seconds per frame, used both as Time.deltaTime and as the physics step, so a speed of 7
    /// moves 0.7 units a frame.
    /// </summary>
    public const float Step = 0.1f;
    public int scene, frame;
    public GameObject player;
    /// <summary>
    /// Objects that have already had Start. The set makes Start run once per object, so an object
    /// made during a frame gets its Start at the beginning of the next frame, before that frame's
    /// FixedUpdate.
    /// </summary>
    readonly HashSet<GameObject> started = new HashSet<GameObject>();

    /// <summary>
    /// An index other than 0, 1 or 2 (the tests pass -1) only clears the scene, which leaves it
    /// empty.
    /// </summary>
    public Game(int scene) => Load(scene);

    /// <summary>
    /// Found by name on each read, so it is null in a scene with no object named EventSystem, such
    /// as the title; PlayerAndHud must keep that name.
    /// </summary>
    public CanvasGlobalController Hud => GameObject.Find("EventSystem")?.GetComponent<CanvasGlobalController>();

    void Load(int index)
    {
        // The loop runs over a copy because Destroy takes each object out of GameObject.scene.
        // Prefabs are not in the scene and so are not destroyed here.
        foreach (var g in GameObject.scene.ToArray()) Object.Destroy(g);
        scene = index;
        // Clears the request, so a LoadLevel call is acted on once; without this, Frame would
        // reload the scene on every later frame.
        Application.loadedLevel = -1;
        if (index == 0) new GameObject("Title").AddComponent<putamadre>();
        if (index == 1) Level();
        if (index == 2) BossLevel();
    }

    // One frame with the Horizontal axis and the buttons held; returns the objects that came (+) and went (-).
    public string Frame(float horizontal, params string[] buttons)
    {
        frame++;
        // A snapshot of the objects for the came/went list at the end.
        var before = GameObject.scene.ToList();
        Input.SetFrame(buttons);
        Input.axes["Horizontal"] = horizontal;
        Time.deltaTime = Step;
        // Runs over a copy, because Start may add or destroy objects; the g test skips an object
        // destroyed by an earlier Start in the same pass.
        foreach (var g in GameObject.scene.ToArray()) if (g && started.Add(g)) g.SendMessage("Start");
        Send("FixedUpdate");
        Physics2D.Simulate(Step);
        Send("Update");
        // The load comes after Update, so the whole frame runs in the old scene. The returned list
        // then shows every old object as gone and every new one as come.
        if (Application.loadedLevel >= 0) Load(Application.loadedLevel);
        // The lists are compared by reference, so two objects with the same name give two entries.
        // For example, picking up one Currency gives "-Currency".
        return string.Join(" ", GameObject.scene.Except(before).Select(g => "+" + g.name)
            .Concat(before.Except(GameObject.scene).Select(g => "-" + g.name)));
    }

    static void Send(string message)
    {
        // Objects made during the pass are missing from the copy and get this message first on the
        // next frame; objects destroyed earlier in the pass test false and are skipped.
        foreach (var g in GameObject.scene.ToArray()) if (g) g.SendMessage(message);
    }

    // A box collider of the given size on the layer, or none for a width of 0.
    static GameObject Make(string name, float x, float y, int layer = 0, float width = 1, float height = 1, bool trigger = false)
    {
        var g = new GameObject(name) { layer = layer };
        g.transform.position = new Vector3(x, y, 0);
        if (width == 0) return g;
        var box = g.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return g;
    }

    void PlayerAndHud()
    {
        var hud = new GameObject("EventSystem").AddComponent<CanvasGlobalController>();
        hud.hpObjects = new GameObject[3];
        for (int i = 0; i < 3; i++) (hud.hpObjects[i] = new GameObject("Star")).AddComponent<Image>();
        hud.StarSprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        // Six points fill the three stars, two points a star, as LevelTests checks with 6 giving
        // all three full.
        hud.PlayerHP = 6;
        hud.BarraCurrency = new GameObject("CurrencyBar").AddComponent<Image>();
        hud.ParentCurrency = new GameObject("CurrencyPanel");
        hud.ParentCurrency.AddComponent<Animator>();

        // Layer 10 is the layer that pickups and the door react to in LevelTests. whatIsGround, 1
        // << 8 = 256, selects the Ground box on layer 8.
        player = Make("NewPlayer", 0, 0, 10);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var p = player.AddComponent<NewPlayer>();
        p.EventSystem = hud.gameObject;
        p.speed = 7;
        p.JumpForce = 8;
        p.PlayerClamp = new Vector2(-10, 40);
        // The ground check is the player's own centre. Standing on Ground, the centre is 0.5 above
        // the box top, and 0.5 ≤ 0.6, so the circle reaches it.
        p.groundCheck = player.transform;
        p.checkRadiuis = 0.6f;
        p.whatIsGround = 1 << 8;
        p.SpritePlayer = p.Turret = player;
        p.BulletGO = new[] { Bullet("Bullet"), Bullet("StarBullet") };
        p.bulletSpeed = 8;
        p.intervaloBullet = 0.3f;
        p.audiop = player.AddComponent<AudioSource>();
        p.audioReal = new AudioClip();
        // Centred at x 15 and 40 wide, the ground spans x -5 to 35 with its top at y -0.5, so the
        // player rests there at y 0. The Pit at x -7 lies past its left edge.
        Make("Ground", 15, -1, 8, 40);
    }

    static GameObject Bullet(string name)
    {
        // Kept out of the scene as a prefab: it gets no frame calls and serves only to be copied
        // by Instantiate, as a 0.5 trigger on layer 12.
        var bullet = Make(name, 0, 0, 12, 0.5f, 0.5f, true).AsPrefab();
        bullet.AddComponent<PlayerBulletScript>();
        return bullet;
    }

    void Level()
    {
        PlayerAndHud();
        var camera = new GameObject("Camera").AddComponent<CamaraSmoothFollowing>();
        camera.Player = player;
        camera.smoothSpeed = 5;
        camera.Separacion = new Vector2(2, 1);
        // The minimum and maximum camera position; LevelTests sees x stop at 30.
        camera.Clamping = new[] { new Vector2(-5, -2), new Vector2(30, 10) };
        // Five pickups, one at each whole x from 2 to 6.
        for (int x = 2; x <= 6; x++) Make("Currency", x, 0, trigger: true).AddComponent<Currency>();
        Make("Mob", 10, 0, trigger: true).AddComponent<MobHp>().HP = 2;
        Make("Mob2", 12, 0, trigger: true).AddComponent<MobScript>().HP = 1;
        Make("Hazard", 15, 0, 15, trigger: true);
        Make("Spinner", 8, 3, width: 0).AddComponent<RotateObject>();
        var minion = Make("Minion", 21, 3, width: 0);
        var patrol = minion.AddComponent<movimientominion>();
        patrol.velocidad = patrol.velocidad2 = 1;
        patrol.tiempocambio = patrol.tiempocambiobuela = 20;
        patrol.tiempocambio2 = patrol.tiempocambiobuela2 = 40;
        var turret = minion.AddComponent<rotationtorreminion>();
        turret.velocidad = 10;
        turret.velocidad2 = 20;
        turret.anguloinicial = 45;
        turret.anguloinicial2 = -45;
        var platform = Make("Platform", 18, 0, trigger: true).AddComponent<detectoraventar>();
        platform.player = player;
        platform.velocidad = 1;
        platform.velocidad2 = 3;
        platform.tiempocambio = 20;
        platform.tiempocambio2 = 40;
        // Spans x -8.5 to -5.5 with its top at y -0.5, so a player past the ground's left edge
        // lands on it.
        Make("Pit", -7, -1, 0, 3).AddComponent<ReinicioJuego>();
        Make("Door", 25, 0, trigger: true).AddComponent<Puerta>();
    }

    void BossLevel()
    {
        PlayerAndHud();
        new GameObject("Timeline").AddComponent<globales>();
        var boss = Make("Boss", 5, 4, 0, 2, 2, true);
        var attack = boss.AddComponent<bossuno>();
        attack.player = player;
        // A solid, non-trigger shot prefab, kept out of the scene.
        attack.disaproboss1 = Make("BossShot", 0, 0, 0, 0.5f, 0.5f).AsPrefab();
        var shot = attack.disaproboss1.AddComponent<bossdisparos>();
        shot.velocidad = 3;
        shot.distancia = -3;
        // The boss switches among these three by globales.contadorglobal, as BossTests checks.
        attack.intervalo = 30;
        attack.intervalo2 = 20;
        attack.intervalo3 = 10;
        var moves = boss.AddComponent<movimientoboss>();
        moves.velocidad = moves.velocidad2 = moves.velocidad3 = 1;
        // A single turn of 90 degrees, which BossTests sees when timerglobal reaches 7300.
        moves.velocidad4 = 90;
        var turn = boss.AddComponent<rotacionboss>();
        turn.velocidad = turn.velocidad2 = turn.velocidad3 = turn.velocidad4 = turn.velocidad5 = 2;
        turn.tiempocambio = turn.tiempocambio2 = turn.tiempocambio3 = turn.tiempocambio4 = turn.tiempocambio5 = 30;
    }
}
