/*
 * Tests drive the player through the game harness, which steps one frame at a time with a
 * horizontal input and an optional button name, then asserts on physics, animator flags, spawned
 * clones and HUD values. Each test starts from a fresh game built in the constructor; the last
 * test builds its own game and wires an older controller by hand.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : EngineTest
{
    Rigidbody2D Body => game.player.GetComponent<Rigidbody2D>();
    Animator Animator => game.player.GetComponent<Animator>();

    public PlayerTests()
    {
        game = new Game(1);
        // An idle frame settles the player before any test input.
        game.Frame(0);
    }

    [Fact]
    public void RunTurnsAndStaysWithinTheClamp()
    {
        game.Frame(-1);
        Assert.Equal(-7, Body.velocity.x);
        // One frame at velocity -7 moves the player to -0.7, so each frame here advances 0.1
        // seconds.
        Assert.Equal(-0.7f, game.player.transform.position.x, 3);
        Assert.Equal(180, Angle(game.player.transform));
        Assert.True(Animator.GetBool("Running"));
        game.Frame(0);
        Assert.False(Animator.GetBool("Running"));
        // Placing the player at 50, beyond the right limit, shows that the next frame pulls it
        // back to 40.
        game.player.transform.position = new Vector3(50, 0, 0);
        game.Frame(1);
        Assert.Equal(40, game.player.transform.position.x);
        Assert.Equal(0, Angle(game.player.transform));
    }

    [Fact]
    public void JumpsOnceOnTheGroundAndOnceInTheAir()
    {
        game.Frame(0, "Saltar");
        Assert.Equal(8, Body.velocity.y);
        Assert.True(Animator.GetBool("Jumping"));
        // The idle frame between the two jump presses keeps them as separate presses.
        game.Frame(0);
        game.Frame(0, "Saltar");
        Assert.Equal(8, Body.velocity.y);
        Assert.True(Animator.GetBool("DoubleJumping"));
        game.Frame(0);
        game.Frame(0, "Saltar");
        // A third press in the air does not set the velocity back to 8, so the air jump is spent.
        Assert.True(Body.velocity.y < 8);
        // Forty idle frames let the player fall and land, which clears the jump flag and restores
        // the ground jump.
        for (int i = 0; i < 40; i++) game.Frame(0);
        Assert.False(Animator.GetBool("Jumping"));
        game.Frame(0, "Saltar");
        Assert.Equal(8, Body.velocity.y);
    }

    [Fact]
    public void FireClonesABulletAnIntervalApartAndStandsStill()
    {
        var player = game.player.GetComponent<NewPlayer>();
        game.Frame(0);
        game.Frame(0);
        game.Frame(0, "PrincipalFire");
        var bullet = GameObject.Find("Bullet(Clone)");
        Assert.Equal(8, bullet.GetComponent<PlayerBulletScript>().speed);
        Assert.Equal(0, bullet.transform.position.x);
        Assert.True(Animator.GetBool("Attacking"));
        Assert.True(game.player.GetComponent<AudioSource>().isPlaying);
        // Firing sets the player's speed to 0, so the right input in the next two frames leaves it
        // at x 0.
        Assert.Equal(0, player.speed);
        game.Frame(1, "PrincipalFire");
        game.Frame(1, "PrincipalFire");
        // These two presses come within the fire interval and add no bullet.
        Assert.Equal(1, Count("Bullet(Clone)"));
        Assert.Equal(0, game.player.transform.position.x);
        game.Frame(0, "PrincipalFire");
        game.Frame(0, "PrincipalFire");
        Assert.Equal(2, Count("Bullet(Clone)"));
        // Firing again does not layer sounds, so only one voice plays.
        Assert.Equal(1, game.player.GetComponent<AudioSource>().voices);
        game.Frame(0);
        Assert.Equal(7, player.speed);
        Assert.False(Animator.GetBool("Attacking"));
        Assert.False(game.player.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void SuperShotNeedsFiveCurrencyAndSpendsIt()
    {
        game.Hud.CurrencyCantidad = 4;
        game.Frame(0, "SuperFire");
        Assert.Equal(0, Count("StarBullet(Clone)"));
        game.Hud.CurrencyCantidad = 5;
        // Raising the currency to 5 lets the next press spend all of it on one star bullet.
        game.Frame(0);
        game.Frame(0, "SuperFire");
        Assert.Equal(15, GameObject.Find("StarBullet(Clone)").GetComponent<PlayerBulletScript>().speed);
        Assert.Equal(0, game.Hud.CurrencyCantidad);
    }

    [Fact]
    public void OnlyALayer15TriggerCostsHalfAStar()
    {
        game.player.SendMessage("OnTriggerEnter2D", Box(12));
        // A layer 12 trigger leaves the HP of 6 unchanged, while a layer 15 trigger takes one
        // point.
        Assert.Equal(6, game.Hud.PlayerHP);
        game.player.SendMessage("OnTriggerEnter2D", Box(15));
        Assert.Equal(5, game.Hud.PlayerHP);
    }

    [Fact]
    public void OlderControllerMovesJumpsFiresAndClamps()
    {
        game = new Game(-1);
        Box(8, "Ground", 0, -1).size = new Vector2(40, 1);
        var player = Script<PlayerScript>();
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<Collider2D>();
        player.speed = 10;
        player.JumpForce = 6;
        player.groundCheck = player.transform;
        player.checkRadiuis = 0.6f;
        // This mask selects layer 8, the layer of the ground box, so the ground check finds it.
        player.whatIsGround = 1 << 8;
        player.Bullet = new GameObject("Shot").AsPrefab();
        player.Bullet.AddComponent<PlayerBulletScript>();
        // The turret and child point at the player itself, so shots spawn at its position.
        player.PrincipalTurret = player.Child = player.gameObject;
        player.ShootInvervalo = 0.3f;
        player.BulletSpeed = 5;
        player.MovementClamp = new Vector2(-8, 8);
        for (int i = 0; i < 12; i++) game.Frame(1);
        Assert.Equal(8, player.transform.position.x);
        for (int i = 0; i < 20; i++) game.Frame(-1);
        Assert.Equal(-8, player.transform.position.x);
        Assert.Equal(180, Angle(player));
        game.Frame(0, "Saltar");
        Assert.Equal(6, player.GetComponent<Rigidbody2D>().velocity.y);
        for (int i = 0; i < 3; i++) game.Frame(0, "PrincipalFire");
        Assert.Equal(5, GameObject.Find("Shot(Clone)").GetComponent<PlayerBulletScript>().speed);
        // Three fire frames inside the 0.3 interval make one shot.
        Assert.Equal(1, Count("Shot(Clone)"));
    }
}
