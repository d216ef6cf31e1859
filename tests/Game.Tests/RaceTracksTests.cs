using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 12 on the tracks the race is reached with besides Attack: a predesigned track, and the builder's Continue.
public class RaceTracksTests
{
    /// <summary>
    /// Closes the race's three tips in order.
    /// </summary>
    static void SkipTips(Player player) { foreach (int tip in new[] { 0, 1, 2 }) player.Step("call GameEvent BtnTips " + tip); }

    /// <summary>Track8, the small figure eight (3 laps), crosses itself on cell 7: one prefab there, its bridge lanes
    /// taken first from the start on cell 6, its road lanes under them later in the lap; its hurdles hit the cars.</summary>
    [Fact]
    public void PredesignedTrackWithABridgeRacesToTheEnd()
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 110");
        // Track8 is index 7 and starts locked for a new player.
        UserRecord.SetTrackLock(7, 1); // as the promotion to arena 2 opens it
        player.Step("call Menu BtnPreDesignTrack");
        player.Step("frames 2");
        player.Step("click Tracks/Track8");
        Assert.Contains("[scene GamePlay]", player.Step("frames 2"));
        SkipTips(player);
        Transform[] waypoints = Constant.WAY_POINT_COLLIDER_LIST.Cast<Transform>().ToArray();
        // A waypoint's grandparent is its road: waypoint 7 runs over the bridge lane (UP),
        // waypoint 27 the road lane beneath it (DOWN).
        Assert.Equal(new[] { "ROAD_7 UP", "ROAD_7 DOWN" }, new[] { 7, 27 }.Select(i => waypoints[i].parent.parent.name + " " + waypoints[i].tag));
        Assert.NotNull(GameObject.Find("PathCreater/ROAD_7/Bridge"));
        // its hurdles, each on its road's spot: a barrel on 8, a box on 11, a machine gun on 3, a spring box on 12
        Component[] hurdles = { UnityEngine.Object.FindObjectOfType<OnRoadWoodenBarrel>(), UnityEngine.Object.FindObjectOfType<OnRoadWoodenBox>(),
            UnityEngine.Object.FindObjectOfType<OffRoadMachineGun>(), UnityEngine.Object.FindObjectOfType<OffRoadSpringBox>() };
        // Each hurdle must stand exactly on the marked child of its road cell.
        Vector3[] spots = new[] { "8/GameObject_O", "11/GameObject_O", "3/GameObject_F", "12/GameObject_F" }.Select(s => GameObject.Find("PathCreater").transform.Find("ROAD_" + s).position).ToArray();
        Assert.Equal(spots, hurdles.Select(h => h.transform.position));

        Car[] cars = UnityEngine.Object.FindObjectsOfType<Car>();
        float[] top = new float[cars.Length];
        // 22 rounds of 50 frames, recording every car's highest point.
        for (int k = 0; k < 22; k++)
        {
            player.Step("frames 50");
            for (int c = 0; c < cars.Length; c++) top[c] = Math.Max(top[c], cars[c].transform.position.y);
        }
        // Waypoint 27 lies on the road under the bridge, so more than 6 above it means the car
        // went over the bridge.
        Assert.All(top, y => Assert.True(y > waypoints[27].position.y + 6f, "every car drove over the bridge: " + y));
        // A destroyed barrel compares false through Unity's object bool; otherwise it must have
        // moved.
        Assert.True(!hurdles[0] || hurdles[0].transform.position != spots[0], "a car ran into the barrel");

        Car car = GameObject.Find("PlayerCar").GetComponent<Car>();
        car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Action<int> pass = i => { car.transform.position = waypoints[i].position; player.Step("frames 1"); };
        for (int i = 8; i < waypoints.Length; i++) pass(i);         // off the bridge, on under it, and round to the start
        for (int i = 0; i <= 4; i++) pass(i);
        Assert.Contains("LAP\t01/03", player.Step("show textLap"));
        pass(5);                                                   // the bridge's first waypoint ends the lap
        Assert.Contains("LAP\t02/03", player.Step("frames 1") + player.Step("show textLap"));
        // Two more full laps finish the three-lap race.
        for (int lap = 0; lap < 2; lap++)
        {
            for (int i = 6; i < waypoints.Length; i++) pass(i);
            for (int i = 0; i <= 5; i++) pass(i);
        }
        Assert.True(car.raceFinish);
        string result = player.Step("show resultScreen");
        Assert.Contains("resultScreen (active)", result);
        for (int row = 0; row < 6; row++) Assert.Matches("tempCellList/" + row + "/4: \\d\\d:\\d\\d:\\d\\d", result);
        int place = Constant.RESULT_STATE.Cast<ResultState>().ToList().FindIndex(r => r.GetIsPlayer()) + 1;
        Assert.InRange(place, 1, 3);                                // the rewards take the predesigned track's rank
        // The trophies come from the track's fixed rank, PD_TRACK_RANK[7], not from UserRecord's
        // kept track.
        Assert.Equal(new[] { 10, 7, 5 }[place - 1] + (int)(Constant.PD_TRACK_RANK[7] * 20f), PlayerPrefs.GetInt("TROPHY"));
    }

    [Fact]
    public void BuilderContinueStartsARaceOnTheDrawnTrack()
    {
        Player player = TrackBuilderTests.Builder(tutorialDone: true);
        TrackBuilderTests.Steps(player, "call TrackEditer BtnDrawTrack");
        TrackBuilderTests.Drag(player, TrackBuilderTests.Loop);
        player.Step("frames 3");
        player.Step("call TrackEditer BtnContinue");
        Assert.Contains("[scene GamePlay]", player.Step("frames 2"));
        SkipTips(player);
        // Mode 1 for a builder race; a predesigned track gives 2.
        Assert.Equal(1, Constant.GAME_MODE);
        // Ten loop cells, 6 7 8 13 12 7 2 1 0 5, with cell 7 counted twice.
        Assert.Equal(10, Constant.ROAD_LIST.Count);
        Assert.NotNull(GameObject.Find("PathCreater/ROAD_7/Bridge"));   // the loop crosses itself on cell 7
        Assert.Equal(6, UnityEngine.Object.FindObjectsOfType<Car>().Length);
        Car car = GameObject.Find("PlayerCar").GetComponent<Car>();
        Vector3 start = car.transform.position;
        string hud = player.Step("frames 250") + player.Step("show textLap") + player.Step("show textPos");
        Assert.True(Constant.RACE_START_FLAG);                          // the start's 3 s are over: the cars drive
        Assert.True((car.transform.position - start).magnitude > 10f);
        Assert.Contains("LAP\t01/01", hud);
        Assert.Matches("POS\t0[1-6]/06", hud);
    }
}
