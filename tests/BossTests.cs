/*
 * Tests drive the boss level's scripts one at a time, sending them Update through the EngineTest
 * helpers and setting the static globales fields directly to choose a pattern, frame count or
 * pause. Each test records what a script does over a few updates, such as spawned clones, a y
 * position or an angle, and compares it with a traced sequence. Several scripts read the shared
 * timeline, so its values are set before each Update where they matter.
 */
using UnityEngine;
using Xunit;

public class BossTests : EngineTest
{
    [Fact]
    public void TimelineFollowsThePatternsPausesAndRestarts()
    {
        var timeline = Script<globales>();
        timeline.patron1 = 2;
        timeline.patron2 = 3;
        timeline.patron3 = 4;
        timeline.patron4 = 5;
        timeline.patron5 = 6;
        timeline.paro1 = 7;
        timeline.patron6 = 8;
        // A value set beforehand does not survive: the first update gives pattern 0.
        globales.numerodepatron = 5;
        var patterns = "";
        for (int i = 0; i < 9; i++)
        {
            Update(timeline);
            patterns += globales.numerodepatron + " ";
        }
        // The final timer of 9 after nine updates fits a timer reading 1 to 9. The pattern becomes
        // N once the timer reaches patronN, becomes 10 (the pause) at patron5, and is 0 again once
        // the timer has passed patron6.
        Assert.Equal("0 1 2 3 4 10 10 10 0 ", patterns);
        Assert.Equal(9, globales.timerglobal);
        Assert.Equal(2, globales.contadorglobal);
        Assert.Equal(2, timeline.contador);
    }

    [Fact]
    public void BossSpawnsAtThePlayerEachIntervalUnlessPaused()
    {
        var boss = Script<bossuno>();
        boss.player = new GameObject("Player");
        boss.player.transform.position = new Vector3(3, 1, 0);
        // The prefab stays out of the scene, so Count sees only clones.
        boss.disaproboss1 = new GameObject("Shot").AsPrefab();
        boss.intervalo = 2;
        boss.intervalo2 = 5;
        boss.intervalo3 = 7;
        boss.gameObject.SendMessage("Start");
        Update(boss, 6);
        // Six updates at interval 2 give two shots, each placed at the player's x of 3.
        Assert.Equal(2, Count("Shot(Clone)"));
        Assert.Equal(3, GameObject.Find("Shot(Clone)").transform.position.x);
        globales.numerodepatron = 10;
        Update(boss, 6);
        globales.numerodepatron = 0;
        globales.iniciodeboss = "desactivado";
        Update(boss, 6);
        // Both the pause, pattern 10, and iniciodeboss "desactivado" stop spawning, so the count
        // stays at 2.
        Assert.Equal(2, Count("Shot(Clone)"));
        // contadorglobal picks the interval: 1200 gives intervalo2, 2400 gives intervalo, 3600
        // gives intervalo3, and 1 gives intervalo.
        foreach (var (frame, interval) in new[] { (1200, 5), (2400, 2), (3600, 7), (1, 2) })
        {
            globales.contadorglobal = frame;
            Update(boss);
            Assert.Equal(interval, boss.intervalo);
        }
    }

    [Fact]
    public void ShotFallsAndGoesBelowItsDistanceOnContactOrAfterItsWait()
    {
        var shot = Script<bossdisparos>();
        shot.velocidad = 10;
        shot.distancia = -3.5f;
        Update(shot);
        // velocidad 10 × Step 0.1 gives a fall of 1 an update.
        Assert.Equal(-1, shot.transform.position.y, 3);
        Update(shot, 2);
        Assert.True(shot);
        Update(shot);
        // At y -3 the shot is still above distancia -3.5; at -4 it is below and gone.
        Assert.False(shot);

        foreach (var layer in new[] { 9, 10, 3 })
        {
            // A fresh Game empties the scene each round, so earlier boxes cannot touch the new
            // shot.
            game = new Game(-1);
            shot = Script<bossdisparos>();
            shot.gameObject.AddComponent<Collider2D>();
            Box(layer);
            Physics2D.Simulate(Game.Step);
            // A box on layer 9 or 10 at the same spot destroys the shot on contact; layer 3 does
            // not.
            Assert.Equal(layer == 3, (bool)shot);
        }

        // The shot that survived the layer 3 box is reused here.
        shot.activador = 1;
        Update(shot, 6);
        Assert.True(shot);
        Update(shot);
        Assert.False(shot);
    }

    [Fact]
    public void BossMovesInItsWindowsAndTurnsOnce()
    {
        var boss = Script<movimientoboss>();
        boss.velocidad = 1;
        boss.velocidad2 = 2;
        boss.velocidad4 = 90;
        // In the 900 and 950 windows the boss moves down velocidad × 0.1. At 1000 and 1150 it does
        // not move. In the 1050 and 1100 windows it moves up velocidad2 × 0.1 = 0.2.
        foreach (var (frame, y) in new[] { (900, -0.1f), (950, -0.2f), (1000, -0.2f), (1050, 0f), (1100, 0.2f), (1150, 0.2f) })
        {
            globales.contadorglobal = frame;
            Update(boss);
            Assert.Equal(y, boss.transform.position.y, 3);
        }
        var angles = "";
        for (globales.timerglobal = 7299; globales.timerglobal <= 7301; globales.timerglobal++)
        {
            Update(boss);
            angles += Angle(boss) + " ";
        }
        // The turn happens at 7300 only, not again at 7301.
        Assert.Equal("0 90 90 ", angles);
    }

    [Fact]
    public void BossTurnsInEachPatternFlippingAfterItsTimeAndHoldsInThePause()
    {
        var starts = new[] { 1, 1200, 2400, 3600, 5001 };
        for (int pattern = 0; pattern < 5; pattern++)
        {
            var boss = Script<rotacionboss>();
            // Pattern 0's fields have no number; patterns 1 to 4 use the suffixes 2 to 5.
            var n = pattern == 0 ? "" : (pattern + 1).ToString();
            typeof(rotacionboss).GetField("velocidad" + n).SetValue(boss, 10f);
            typeof(rotacionboss).GetField("tiempocambio" + n).SetValue(boss, 1);
            typeof(rotacionboss).GetField("anguloinicial" + n).SetValue(boss, 30f);
            globales.numerodepatron = pattern;
            globales.contadorglobal = starts[pattern];
            var angles = "";
            for (int i = 0; i < 3; i++)
            {
                Update(boss);
                angles += Angle(boss) + " ";
                // Only the first update sees the pattern's start value.
                globales.contadorglobal = 0;
            }
            // At the start value the angle is set to 30 and turned 10, giving 40. The next update
            // turns it another 10, giving 50; after tiempocambio 1 the direction flips, giving 40.
            // In the pause the angle holds.
            Assert.Equal("40 50 40 ", angles);
            globales.numerodepatron = 10;
            Update(boss);
            Assert.Equal(40, Angle(boss));
        }
    }

    [Fact]
    public void MinionPatrolsSideToSideAndUpAndDown()
    {
        var minion = Script<movimientominion>();
        minion.velocidad = minion.velocidad2 = 1;
        minion.tiempocambio = minion.tiempocambiobuela = 2;
        minion.tiempocambio2 = minion.tiempocambiobuela2 = 4;
        var path = "";
        for (int i = 0; i < 5; i++)
        {
            Update(minion);
            path += $"{minion.transform.position.x:0.0},{minion.transform.position.y:0.0} ";
        }
        // A tiny negative number rounds to "-0.0", so the Replace makes zero read the same either
        // way.
        Assert.Equal("-0.1,0.1 0.0,0.0 0.1,-0.1 0.0,0.0 -0.1,0.1 ", path.Replace("-0.0", "0.0"));
    }

    [Fact]
    public void MinionTurretTurnsAtItsTwoFramesAndStartsOver()
    {
        var turret = Script<rotationtorreminion>();
        turret.velocidad = 2;
        turret.velocidad2 = 3;
        turret.anguloinicial = 30;
        turret.anguloinicial2 = -10;
        var angles = "";
        for (int i = 0; i < 6; i++)
        {
            Update(turret);
            angles += Angle(turret) + " ";
        }
        // The period is three updates: no turn, then a turn of anguloinicial 30 on frame velocidad
        // 2, then anguloinicial2 -10 on frame velocidad2 3, then the count starts over.
        Assert.Equal("0 30 20 20 50 40 ", angles);
    }

    [Fact]
    public void PlatformShiftsAndThrowsThePlayerTheWayItLastMoved()
    {
        var platform = Script<detectoraventar>();
        platform.player = new GameObject("Player");
        platform.velocidad = 1;
        platform.velocidad2 = 10;
        platform.tiempocambio = 2;
        platform.tiempocambio2 = 100;
        Update(platform);
        // velocidad 1 × 0.1 moves the platform left 0.1; after tiempocambio 2 it moves back to 0.
        Assert.Equal(-0.1f, platform.transform.position.x, 3);
        Update(platform);
        Assert.Equal(0, platform.transform.position.x, 3);
        platform.gameObject.SendMessage("OnTriggerEnter2D", Box(12));
        Update(platform);
        // A layer 12 box does not set off the throw.
        Assert.Equal(0, platform.player.transform.position.x);
        Assert.Equal(0, platform.player.transform.position.y);
        platform.gameObject.SendMessage("OnTriggerEnter2D", Box(10));
        Update(platform, 9);
        Assert.Equal(9, platform.player.transform.position.x, 3);
        // After a layer 10 contact the player moves 1 in x and 1 in y each update, matching
        // velocidad2 10 × 0.1.
        Assert.Equal(9, platform.player.transform.position.y, 3);
        Update(platform, 10);
        Update(platform, 5);
        Assert.Equal(18, platform.player.transform.position.x, 3);
        // After 24 updates in all since the contact, the player is back to y 0 at x 18.
        Assert.Equal(0, platform.player.transform.position.y, 3);
    }
}
