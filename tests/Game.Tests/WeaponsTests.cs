using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponsTests
{
    /// <summary>Prefs for a race in which only these weapons are unlocked, each at this level.</summary>
    static string Only(int level, params int[] ids)
    {
        // Lock flags cover ids 0 to 9: 1 for the listed ids, 0 for the rest. Each listed id also
        // gets the level. Only(2, 7) gives "WEAPONS_LOCK_0=0 … WEAPONS_LOCK_7=1 … WEAPONS_LOCK_9=0
        // WEAPONS_CURRENT_7=2". An id above 9 gets a level but no lock flag.
        return string.Join(" ", Enumerable.Range(0, 10).Select(i => "WEAPONS_LOCK_" + i + "=" + (ids.Contains(i) ? 1 : 0)))
            + string.Concat(ids.Select(i => " WEAPONS_CURRENT_" + i + "=" + level));
    }

    static Car Racer(string name) { return GameObject.Find(name).GetComponent<Car>(); }

    /// <summary>A race just started, every car standing still with its engine off.</summary>
    static Player Standing(string prefs)
    {
        Player player = RaceTests.Race(prefs);
        // Seeded only after the race is set up, so every run from here on draws the same random
        // values.
        UnityEngine.Random.InitState(1);
        player.Step("frames 160");
        // With the engines off, positions set by hand stay put.
        foreach (Car car in UnityEngine.Object.FindObjectsOfType<Car>()) car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        return player;
    }

    /// <summary>The player's car is put through a mystery box (onto it and back); what the HUD then shows.</summary>
    static string TakeBox(Player player)
    {
        // Takes the first box whose collider is enabled, since a box that was just taken has its
        // collider off.
        Transform box = UnityEngine.Object.FindObjectsOfType<MysteryBoxLogic>().First(b => b.GetComponent<BoxCollider>().enabled).transform;
        Transform car = RaceTests.PlayerCar().transform;
        Vector3 at = car.position;
        // Two frames on the box let its trigger fire. The car then goes back, so the test's layout
        // stays as it was.
        car.position = box.position;
        player.Step("frames 2");
        car.position = at;
        return player.Step("frames 30") + player.Step("show tempInGameWeapon") + player.Step("show btnAttack");
    }

    /// <summary>AICar0 stands a few car lengths ahead of the player, in the turret's sight.</summary>
    static Car TargetAhead(float distance)
    {
        Car target = Racer("AICar0");
        Transform me = RaceTests.PlayerCar().transform;
        target.transform.position = me.position + me.forward * distance;
        target.transform.rotation = me.rotation;
        return target;
    }

    [Fact]
    public void AMysteryBoxGivesAWeaponThatTheAttackButtonFires()
    {
        Player player = RaceTests.Race(Only(2, 7));                // missiles only, at level 2
        UnityEngine.Random.InitState(1);
        string hud = "";
        // At most 60 rounds of 20 frames each, 1200 frames, to stop at a box. The loop ends as
        // soon as the attack button is active.
        for (int i = 0; i < 60 && !hud.Contains("btnAttack (active)"); i++) hud = player.Step("frames 20") + player.Step("show btnAttack");
        Assert.Contains("btnAttack (active)", hud);
        Assert.Contains("0: MISSILE ACTIVATED", player.Step("show tempInGameWeapon"));
        Assert.Contains("1 (active) [sprite spriteWeaponIcon22]", player.Step("show btnAttack/1"));
        Vector3 me = RaceTests.PlayerCar().transform.position;
        // The box nearest the player is taken to be the one it drove through.
        MysteryBoxLogic box = UnityEngine.Object.FindObjectsOfType<MysteryBoxLogic>().OrderBy(b => Vector3.Distance(b.transform.position, me)).First();
        Assert.False(box.GetComponent<BoxCollider>().enabled);      // the box the player took is gone for 2 s
        Assert.False(box.transform.GetChild(0).gameObject.activeSelf);

        player.Step("key M");                                       // a missile leaves the player's gun point
        Assert.Contains("btnAttack (inactive)", player.Step("show btnAttack"));
        me = RaceTests.PlayerCar().transform.position;
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<HomingMissile>(), m => Vector3.Distance(m.transform.position, me) < 3f);
        // 100 frames cover the box's 2 s away.
        player.Step("frames 100");
        Assert.True(box.GetComponent<BoxCollider>().enabled);
        Assert.True(box.transform.GetChild(0).gameObject.activeSelf);

        player.Step("frames 300");                                  // the AI cars take boxes and fire by themselves
        // Counts missile and cannon uses together, so a sum above 1 needs more shots than the
        // player's one.
        Assert.True(PlayerPrefs.GetInt("WEAPONS_USE_7") + PlayerPrefs.GetInt("WEAPONS_USE_8") > 1);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Car>(), c => c.health < c.maxhealth);
    }

    // each shot of a level-L weapon hits for the sum of its level's damage steps (Constant.WEAPONS_FACTOR_TWO), and
    // a level fires as many shots as its count steps add up to (WEAPONS_FACTOR_ONE): cannon 2, 3, 4 shots of 20, 30, 40
    [Theory]
    [InlineData(8, 3, 4 * 40)]
    public void DamageByLevel(int weapon, int level, int damage)
    {
        Player player = Standing(Only(level, weapon));
        Car target = TargetAhead(12f);
        TakeBox(player);
        float before = target.health;
        player.Step("key M");
        // 150 frames let every shot of the level land. Cannon at level 3 gives 4 × 40 = 160.
        player.Step("frames 150");
        Assert.Equal(before - damage, target.health);
    }

    /// <summary>Seeds Random so that the next mystery box gives the player the item-th of its count weapons
    /// (CarWeaponsLogic picks one with Random.Range).</summary>
    static void NextPick(int item, int count)
    {
        int seed = 0;
        // Each probe draws the first Random.Range after a reseed, so the loop stops at the first
        // seed from 1 up whose first draw is item. Reseeding with it again undoes that probe draw,
        // so the box's own pick gets the same value.
        do UnityEngine.Random.InitState(++seed); while (UnityEngine.Random.Range(0, count) != item);
        UnityEngine.Random.InitState(seed);
    }

    [Fact]
    public void KeyMLeavesARunningLaserAlone()
    {
        Player player = Standing(Only(1, 2));                       // lasers only
        Assert.Contains("LASER LOADED", TakeBox(player));
        player.Step("key M");
        Assert.Contains("[button off]", player.Step("show btnAttack"));
        player.Step("key M");                                       // as the button is off: no second laser
        Assert.Equal(1, PlayerPrefs.GetInt("WEAPONS_USE_2"));
    }

    [Fact]
    public void AShieldedCarTakesNoHit()
    {
        Player player = Standing(Only(1, 1, 3));                    // the player's boxes give 1 shield or 3 mine
        Car me = RaceTests.PlayerCar();
        // Index 1 of the two unlocked weapons, ids 1 and 3, is the mine.
        NextPick(1, 2);
        Assert.Contains("MINES ACTIVATED", TakeBox(player));
        player.Step("call GameEvent BtnAttack");
        // The 120 frames give the mine time to drop before the car moves.
        player.Step("frames 120");
        Transform mine = UnityEngine.Object.FindObjectsOfType<WeaponsLandMine>().Single().transform;
        Vector3 start = me.transform.position;

        NextPick(0, 2);
        Assert.Contains("SHIELD LOADED", TakeBox(player));
        player.Step("call GameEvent BtnAttack");
        me.transform.position = mine.position;
        player.Step("frames 10");
        Assert.Equal(me.maxhealth, me.health);                      // the shield (5 s at level 1) kept the mine off

        me.transform.position = start;
        // 300 frames run past the shield's 5 s.
        player.Step("frames 300");
        me.transform.position = mine.position;
        player.Step("frames 10");
        Assert.Equal(me.maxhealth - 20, me.health);                 // the shield is down: the mine's 20
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<WeaponsLandMine>());
    }

    [Fact]
    public void AWreckCountsAKillAndTheCarComesBackShielded()
    {
        Player player = Standing(Only(1, 8));
        Car target = TargetAhead(12f);
        TakeBox(player);
        // 15 is below one level-1 cannon shot of 20, so a single hit wrecks the car.
        target.health = 15f;
        player.Step("key M");
        string hit = player.Step("frames 20") + player.Step("show tempInGameKnockDown");
        Assert.False(target.gameObject.activeSelf);
        Assert.Contains("SMASHED BLAZE", hit);
        Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_KILL"));

        player.Step("frames 100");                                  // back after 2 s, whole, at its last waypoint
        Assert.True(target.gameObject.activeSelf);
        Assert.Equal(target.maxhealth, target.health);
        Assert.Contains(Constant.WAY_POINT_COLLIDER_LIST.Cast<Transform>(), w => Vector3.Distance(w.position, target.transform.position) < 5f);

        // The respawn leaves the engine running, so it is stopped again to keep the target where
        // it is placed.
        target.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        TargetAhead(12f);
        Assert.Contains("tempInGameWeapon (active)", TakeBox(player));
        player.Step("key M");
        player.Step("frames 50");
        Assert.Equal(target.maxhealth, target.health);             // shielded for 3 s after it comes back
        target.SetRaceState();                                      // its result row: no perfect run after a wreck
        Assert.False(Constant.RESULT_STATE.Cast<ResultState>().Single().GetPerfactRun());
    }

    [Fact]
    public void ARamThatWrecksACarCountsOneKill()
    {
        Player player = Standing(Only(1, 8));
        Car target = TargetAhead(5f);
        target.health = 15f;
        player.Step("frames 1");                                    // the stopped engines have let go of the cars
        RaceTests.PlayerCar().GetComponent<Rigidbody>().velocity = RaceTests.PlayerCar().transform.forward * 50f;
        player.Step("frames 5");
        Assert.False(target.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_KILL"));
    }

    [Fact]
    public void ARespawnedCarStaysATriggerWhileACarIsOnIt()
    {
        Player player = Standing(Only(1, 8));
        Car me = RaceTests.PlayerCar(), other = Racer("AICar0");
        BoxCollider body = me.transform.Find("Colliders/Body").GetComponent<BoxCollider>();
        // The trigger check only looks at cars on the CAR layer.
        other.transform.Find("Colliders/Body").gameObject.layer = LayerMask.NameToLayer("CAR");  // a car on the CAR layer
        GameController.instance.ResetCarposition(me.gameObject);
        other.transform.position = me.transform.position;
        player.Step("frames 2");
        Assert.True(body.isTrigger);                                // passes through the car on it
        other.transform.position += Vector3.right * 20f;
        player.Step("frames 2");
        Assert.False(body.isTrigger);                               // clear of it: solid again
    }

    [Fact]
    public void NitroAtTheFinishLeavesTheTopSpeedAsItWas()
    {
        Player player = RaceTests.Race();
        player.Step("frames 200");
        Car car = RaceTests.PlayerCar();
        RCC_CarControllerV3 rcc = car.GetComponent<RCC_CarControllerV3>();
        rcc.engineRunning = false;
        float top = rcc.maxspeed;
        player.Step("call GameEvent BtnNitro");
        Assert.Equal(top + 20f, rcc.maxspeed);                     // nitro at level 1: 3 s of +20
        Transform[] waypoints = Constant.WAY_POINT_COLLIDER_LIST.Cast<Transform>().ToArray();
        // Every waypoint in order, then the first six again. One frame on each lets its trigger
        // register before the next move.
        foreach (int i in Enumerable.Range(0, waypoints.Length).Concat(Enumerable.Range(0, 6)))
        {
            car.transform.position = waypoints[i].position;        // a lap, the start line's first pass not counted
            player.Step("frames 1");
        }
        Assert.True(car.raceFinish);
        // 200 frames run well past the nitro's 3 s.
        player.Step("frames 200");                                  // past the nitro's end
        Assert.Equal(top, rcc.maxspeed);
    }
}
