/*
 * Checks the first moments of a new game: Splash hands over to Home, the first run writes its
 * default prefs and a restart on the same data keeps them, and the first run's tips lead into a
 * race on the default track that reaches the result screen. Each test begins from Fresh.Start and
 * moves on by frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashLoadsHomeAfterTwoSeconds()
    {
        Player player = Fresh.Start(out string output);
        Assert.Contains("[scene Splash]", output);
        // After 98 frames the scene is still Splash; the next 2 frames, 100 in all, bring Home.
        Assert.Contains("[scene Splash]", player.Step("frames 98"));
        Assert.Contains("[scene Home]", player.Step("frames 2"));
    }

    [Fact]
    public void FirstRunDefaultsAreWrittenOnceAndKept()
    {
        Player player = Fresh.Start(out _);
        string prefs = player.Step("frames 100") + player.Step("prefs");
        // Each default is matched as the prefs dump prints it: two spaces, name = value, then a
        // newline.
        foreach (string pref in new[] { "COIN = 1000", "CAR_LOCK0 = 2", "CAR_LOCK1 = 0", "TYRE_UPGRADE_0 = 2", "DECAL_UPGRDE_0 = 2", "ON_ROAD_LOCK_3 = 1",
            "ON_ROAD_LOCK_4 = 0", "OFF_ROAD_LOCK_3 = 1", "OFF_ROAD_LOCK_4 = 0", "WEAPONS_LOCK_4 = 1", "WEAPONS_LOCK_5 = 0", "PLAYER_NAME = Guest", "GAME_LEVEL = 1" })
            Assert.Contains("  " + pref + "\n", prefs);
        player.Step("frames 1");
        foreach (string step in new[] { "call Menu BtnSetting", "call Menu BtnChangeName", "set tempInputname Racer" }) player.Step(step);

        // Starting again on the same persistent data path must keep the name typed above and the
        // 1000 coins rather than write the defaults anew.
        player = Fresh.Start(out _, UnityEngine.Application.persistentDataPath);
        Assert.Contains("1/0: Racer", player.Step("frames 101") + player.Step("show tempHUD"));
        Assert.Equal(1000, UserRecord.GetCoin());
    }

    /// <summary>A new player's tips end in Attack: the first run kept Track1 as Default.json, and the race on it runs to the result screen.</summary>
    [Fact]
    public void FirstRunTipsRaceOnTheDefaultTrackToItsResult()
    {
        Player player = Fresh.Start(out _);
        string output = player.Step("frames 110") + string.Concat(new[] { 0, 1, 2 }.Select(tip => player.Step("call Menu BtnTips " + tip))) + player.Step("frames 2");
        Assert.Contains("[scene GamePlay]", output);
        Assert.Equal((1, "5 1 6 0 0 7 1 8 0", 6), (UserRecord.GetDefaultPath(), string.Join(" ", Constant.Id_List.Take(9)), Constant.ROAD_LIST.Count));
        foreach (int tip in new[] { 0, 1, 2 }) player.Step("call GameEvent BtnTips " + tip);
        Car car = RaceTests.PlayerCar();
        car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Transform[] waypoints = Constant.WAY_POINT_COLLIDER_LIST.Cast<Transform>().ToArray();
        for (int i = 0; i < 2 * waypoints.Length + 6; i++) { car.transform.position = waypoints[i % waypoints.Length].position; player.Step("frames 1"); }
        Assert.True(car.raceFinish);
        Assert.Contains("resultScreen (active)", player.Step("frames 100") + player.Step("show resultScreen"));
    }
}
