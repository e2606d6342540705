/*
 * Tests cover the title and level-one scripts in two ways. Some load a scene with Game and step
 * whole frames, so Start, physics contacts and level loads all run, as for the title, door, pit
 * and camera. Others build one script on a bare object and call Update or OnTriggerEnter2D on it
 * through SendMessage. The HUD test maps hit points to a digit string of star sprite indices and
 * currency to the bar's fill.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
    [Fact]
    public void TitleLoadsTheLevelOnAJumpPress()
    {
        game = new Game(0);
        // A fire press leaves the title; the load happens at the end of Frame, so scene is already
        // 1 right after the jump frame.
        game.Frame(1, "PrincipalFire");
        Assert.Equal(0, game.scene);
        game.Frame(0, "Saltar");
        Assert.Equal(1, game.scene);
    }

    [Fact]
    public void BulletFliesAlongItsOwnRightForThreeSeconds()
    {
        var bullet = Script<PlayerBulletScript>();
        bullet.speed = 10;
        // Turning 180 degrees about y points the bullet's own right toward world left, so it moves
        // -1 an update (speed 10 × 0.1).
        bullet.transform.Rotate(0, 180, 0);
        Update(bullet);
        Assert.Equal(-1, bullet.transform.position.x, 3);
        Update(bullet, 28);
        Assert.True(bullet);
        Update(bullet, 2);
        // Still alive after 29 updates (2.9 s), gone by the 31st.
        Assert.False(bullet);
    }

    [Fact]
    public void HudShowsHalfStarsFillsTheBarAndEndsTheGameAtZero()
    {
        game = new Game(1);
        var hud = game.Hud;
        string Shown()
        {
            var shown = "";
            // No sprite is assigned at first, so IndexOf gives -1 for each star.
            foreach (var star in hud.hpObjects) shown += System.Array.IndexOf(hud.StarSprites, star.GetComponent<Image>().sprite);
            return shown;
        }
        // Seven is above the six the stars can show, and the sprites are left unset.
        hud.PlayerHP = 7;
        Update(hud);
        Assert.Equal("-1-1-1", Shown());
        // Indexed by hp; each digit is a star's sprite index. For example, hp 3 gives "210": one
        // full star, one half and one empty.
        var stars = new[] { "000", "100", "200", "210", "220", "221", "222" };
        for (int hp = 6; hp >= 0; hp--)
        {
            hud.PlayerHP = hp;
            Update(hud);
            Assert.Equal(stars[hp], Shown());
        }
        // The loop ends at hp 0, which asks for level 0, the title.
        Assert.Equal(0, Application.loadedLevel);
        Application.loadedLevel = -1;
        hud.PlayerHP = 1;
        var bar = hud.ParentCurrency.GetComponent<Animator>();
        // Each unit fills a fifth of the bar: 3 gives 0.6, 5 or more gives 1 with BarraLlena set,
        // and 0 empties it.
        foreach (var (currency, fill, full) in new[] { (3, 0.6f, false), (5, 1f, true), (7, 1f, true), (0, 0f, false) })
        {
            hud.CurrencyCantidad = currency;
            Update(hud);
            Assert.Equal(fill, hud.BarraCurrency.fillAmount, 3);
            Assert.Equal(full, bar.GetBool("BarraLlena"));
        }
        // With hp 1, no load is requested.
        Assert.Equal(-1, Application.loadedLevel);
    }

    [Fact]
    public void PickupCountsForTheLayer10ObjectOnly()
    {
        // The level's HUD is what the pickup adds to.
        game = new Game(1);
        var pickup = Script<Currency>();
        // A layer 12 box is ignored.
        pickup.gameObject.SendMessage("OnTriggerEnter2D", Box(12));
        Assert.True(pickup);
        pickup.gameObject.SendMessage("OnTriggerEnter2D", Box(10));
        Assert.False(pickup);
        Assert.Equal(1, game.Hud.CurrencyCantidad);
    }

    [Fact]
    public void MobWithHpLosesOneABulletAndDiesAtOnceToAStar()
    {
        var mob = Script<MobHp>();
        mob.HP = 2;
        var bullet = Box(12, "Bullet(Clone)");
        mob.gameObject.SendMessage("OnTriggerEnter2D", Box(10));
        mob.gameObject.SendMessage("OnTriggerEnter2D", bullet);
        Assert.Equal(1, mob.HP);
        Assert.False(bullet);
        Assert.True(mob);
        mob.gameObject.SendMessage("OnTriggerEnter2D", Box(12, "Bullet(Clone)"));
        Assert.False(mob);

        mob = Script<MobHp>();
        mob.HP = 5;
        var star = Box(12, "StarBullet(Clone)");
        mob.gameObject.SendMessage("OnTriggerEnter2D", star);
        Assert.False(mob);
        // A star bullet kills at once whatever the HP, and the star itself is not destroyed.
        Assert.True(star);
    }

    [Fact]
    public void MobGoesOnTheUpdateAfterItsLastHp()
    {
        var mob = Script<MobScript>();
        mob.HP = 1;
        var bullet = Box(12);
        mob.OnTriggerEnter2D(bullet);
        Assert.Equal(0, mob.HP);
        Assert.False(bullet);
        Assert.True(mob);
        // The mob lives at HP 0 until its next Update.
        Update(mob);
        Assert.False(mob);
    }

    [Fact]
    public void DoorLeadsThePlayerToTheBossLevel()
    {
        game = new Game(1);
        var door = GameObject.Find("Door");
        // A layer 10 object named Mob does not open the door.
        door.SendMessage("OnTriggerEnter2D", Box(10, "Mob"));
        Assert.Equal(-1, Application.loadedLevel);
        // Put onto the door; the frame's trigger contact asks for level 2, and Frame loads it
        // before returning.
        game.player.transform.position = new Vector3(25, 0, 0);
        game.Frame(0);
        Assert.Equal(2, game.scene);
    }

    [Fact]
    public void PitRestartsTheLevel()
    {
        game = new Game(1);
        game.Frame(0);
        var first = game.player;
        // Past the ground's edge, the player falls from 0.5 and lands on the Pit within the five
        // frames, which reloads level 1 with a new player at x 0.
        game.player.transform.position = new Vector3(-8, 0.5f, 0);
        for (int i = 0; i < 5; i++) game.Frame(0);
        Assert.Equal(1, game.scene);
        Assert.NotSame(first, game.player);
        Assert.Equal(0, game.player.transform.position.x);
    }

    [Fact]
    public void CameraEasesTowardThePlayerWithinItsClamp()
    {
        game = new Game(1);
        game.Frame(0);
        var camera = GameObject.Find("Camera").transform.position;
        Assert.Equal(1, camera.x, 3);
        // One frame moves the camera halfway from the origin to the player plus Separacion (2, 1),
        // which fits smoothSpeed 5 × 0.1 = 0.5.
        Assert.Equal(0.5f, camera.y, 3);
        Assert.Equal(-10, camera.z);
        game.player.transform.position = new Vector3(40, 0, 0);
        for (int i = 0; i < 30; i++) game.Frame(0);
        // The camera stops at Clamping's maximum x of 30.
        Assert.Equal(30, GameObject.Find("Camera").transform.position.x);
    }

    [Fact]
    public void SpinnerTurns500DegreesASecondClockwise()
    {
        var spinner = Script<RotateObject>();
        Update(spinner);
        // 500 degrees a second × 0.1 s is 50 degrees; clockwise reads as -50.
        Assert.Equal(-50, Angle(spinner));
    }
}
