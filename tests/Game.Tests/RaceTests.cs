using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>Home's Attack on a session track kept as SessionManager keeps it (Session.json): the closed loop over
    /// cells 7, 8, 13, 12, drawn from 12, with GridManager.GetId's kinds (curves 5, 6, 8, 7) and
    /// Roads_Manager.PathDirection_Getter's ways (or the session given). prefs are set at Home; the race tips are dismissed unless kept.</summary>
    internal static Player Race(string prefs = "", bool keepTips = false, string session = null)
    {
        // A fresh folder per call, so each race reads only the Session.json written here and tests
        // never share saves.
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Every session array holds 20 entries, one per grid cell.
        string zeros = string.Join(",", Enumerable.Repeat("\"0\"", 20));
        // Only the loop's cells 7, 8, 13 and 12 get a kind; every other cell stays "0".
        string ids = string.Join(",", Enumerable.Range(0, 20).Select(i => i == 7 ? "\"5\"" : i == 8 ? "\"6\"" : i == 13 ? "\"8\"" : i == 12 ? "\"7\"" : "\"0\""));
        // The closing 12, 7 repeat the opening nodes, and Direction has four entries, one per loop
        // cell.
        File.WriteAllText(Path.Combine(dir, "Session.json"), session ?? "{\"TrackSpriteId\":[" + ids + "],\"TrackNodes\":[\"12\",\"7\",\"8\",\"13\",\"12\",\"7\"]," +
            "\"Direction\":[\"U_R\",\"L_U\",\"D_L\",\"R_D\"],\"ONROADKEY\":[" + zeros + "],\"ONROADROTATION\":[" + zeros + "],\"OFFROADKEY\":[" + zeros + "],\"OFFROADROTATION\":[" + zeros + "]}");
        // Started on this folder, so the Session.json just written is the one the game finds.
        Player player = Fresh.Start(out _, dir);
        // Home is up by frame 100, as SplashLoadsHomeAfterTwoSeconds shows.
        player.Step("frames 100");
        // Pairs are "KEY=value" split on spaces; an empty string sets nothing. They are set only
        // once Home is up, after the first-run defaults are written.
        foreach (string pref in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
        // The scene change may land on either step, so both outputs are searched.
        Assert.Contains("[scene GamePlay]", player.Step("call Menu BtnAttack") + player.Step("frames 2"));
        // The tips are closed in order 0, 1, 2; keepTips leaves all three open.
        if (!keepTips) foreach (int tip in new[] { 0, 1, 2 }) player.Step("call GameEvent BtnTips " + tip);
        return player;
    }

    /// <summary>
    /// Looked up by name on every call, so it still finds the car after Retry reloads the scene.
    /// </summary>
    internal static Car PlayerCar() { return GameObject.Find("PlayerCar").GetComponent<Car>(); }

    [Fact]
    public void RaceFromAttackRunsThroughAPauseToTheResultScreen()
    {
        Player player = Race();
        // The player's car and five others.
        Assert.Equal(6, UnityEngine.Object.FindObjectsOfType<Car>().Length);
        string hud = player.Step("frames 600") + player.Step("show textPos") + player.Step("show textLap");
        // Both HUD numbers are zero-padded to two digits; with no LAP_COUNT set the race has one
        // lap.
        Assert.Matches("POS\t0[1-6]/06", hud);
        Assert.Contains("LAP\t01/01", hud);

        player.Step("call GameEvent BtnPause");
        Vector3 at = PlayerCar().transform.position;
        player.Step("frames 100");
        // While paused, the car must not move at all in 100 frames.
        Assert.Equal(at, PlayerCar().transform.position);
        Assert.Contains("tempPause (active)", player.Step("show tempPause"));
        player.Step("call GameEvent BtnResume");
        player.Step("frames 10");
        Assert.NotEqual(at, PlayerCar().transform.position);
        // The pause's length was added up while paused.
        Assert.True(Constant.PAUSE_TIME_SPAN > TimeSpan.Zero);

        string result = player.Step("frames 1500") + player.Step("show resultScreen") + player.Step("show finalPos");
        Assert.Contains("resultScreen (active)", result);
        // Each of the six result rows shows a time as two-digit pairs in its column 4.
        for (int row = 0; row < 6; row++) Assert.Matches("tempCellList/" + row + "/4: \\d\\d:\\d\\d:\\d\\d", result);
        Assert.Contains("FINISHED", result);
        Assert.Equal(6, Constant.RESULT_STATE.Count);

        player.Step("call GameEvent BtnRetry");
        Assert.Contains("[scene GamePlay]", player.Step("frames 200"));
        Assert.Equal(TimeSpan.Zero, Constant.PAUSE_TIME_SPAN); // a new race does not keep the last one's pauses
    }

    [Fact]
    public void RewardsAfterTheRaceAreShownAndKept()
    {
        // Both values sit just under a threshold, so this one win crosses both the point and the
        // XP limits.
        Player player = Race("GAME_POINT=8 GAME_XP=90");
        // Long enough for the race to end on its own.
        player.Step("frames 2200");
        Assert.True(PlayerCar().raceFinish);
        // The place is the player's row index in the result list plus one.
        int place = Constant.RESULT_STATE.Cast<ResultState>().ToList().FindIndex(r => r.GetIsPlayer()) + 1;
        Assert.InRange(place, 1, 3);
        // 10, 7 or 5 by place, plus the track rank times 20 truncated: a rank of 0.12 adds 2.
        int trophies = new[] { 10, 7, 5 }[place - 1] + (int)(UserRecord.GetTrackRank() * 20f);
        int coins = Constant.LEVEL_REWARD[1] + new[] { 100, 50, 25 }[place - 1] + 50; // a perfect run adds 50
        // 1000 is the first-run coin balance.
        Assert.Equal(1000 + coins, PlayerPrefs.GetInt("COIN"));
        Assert.Equal(trophies, PlayerPrefs.GetInt("TROPHY"));
        Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_WON"));
        Assert.Equal(0, PlayerPrefs.GetInt("GAME_POINT"));          // 8 + 4 reached 10: level 1's first reward
        // Level 1's first reward opens a part that starts locked (0) for a new player.
        Assert.Equal(1, PlayerPrefs.GetInt("OFF_ROAD_LOCK_4"));

        string shown = player.Step("frames 300") + player.Step("show textCoin") + player.Step("show textTrophy") + player.Step("show tempHUD");
        Assert.Contains("textCoin: +" + coins, shown);
        Assert.Contains("textTrophy: +" + trophies, shown);
        // tempHUD's "4/1" is the coin text, the same text ShopTests reads.
        Assert.Contains("4/1: " + (1000 + coins), shown);
        Assert.Contains("3/0/1: 2", shown);                           // the unlock's 20 XP made 110 of 100: level 2
        Assert.Contains("tempGameLevelUpgrade (active)", player.Step("show tempGameLevelUpgrade"));
        Assert.Equal(0, PlayerPrefs.GetInt("GAME_XP"));
        player.Step("call GameEvent BtnContinue");
        Assert.Contains("[scene Home]", player.Step("frames 5"));
        // The coins survive the return to Home.
        Assert.Contains("4/1: " + (1000 + coins), player.Step("show tempHUD"));
    }

    [Fact]
    public void LapsCountOnlyWaypointsPassedInTurnAndPositionsFollowTheDistance()
    {
        // A two-lap race, so both lap counting and the finish can be checked.
        Player player = Race("LAP_COUNT=2");
        player.Step("frames 200");
        Car car = PlayerCar();
        // With the engine off, only the teleports below move the car.
        car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Transform[] waypoints = Constant.WAY_POINT_COLLIDER_LIST.Cast<Transform>().ToArray();
        // Puts the car on waypoint i and runs one frame, so that waypoint's trigger is handled
        // before the next one.
        Action<int> pass = i => { car.transform.position = waypoints[i].position; player.Step("frames 1"); };

        for (int i = 0; i <= 5; i++) pass(i);                      // the start line's first pass is not a lap
        Assert.Contains("LAP\t01/02", player.Step("show textLap"));
        float atFive = car.GetDistance();
        pass(9);                                                   // a jump ahead counts nothing
        pass(10);
        // Compared to one decimal place.
        Assert.Equal(atFive + (waypoints[10].position - waypoints[5].position).magnitude, car.GetDistance(), 1);
        for (int i = 6; i < waypoints.Length; i++) pass(i);
        for (int i = 0; i <= 5; i++) pass(i);
        // A few frames for the HUD and the order to catch up.
        player.Step("frames 5");
        Assert.Contains("LAP\t02/02", player.Step("show textLap"));
        Assert.Contains("POS\t01/06", player.Step("show textPos"));
        Assert.Equal(car, RaceManager.instance.carOrder[0]);
        // carOrder is always kept sorted by distance, greatest first.
        Assert.Equal(RaceManager.instance.carOrder.OrderByDescending(c => c.GetDistance()), RaceManager.instance.carOrder);

        // Facing from waypoint 6 back toward 5 is the wrong way round the track.
        car.transform.rotation = Quaternion.LookRotation(waypoints[5].position - waypoints[6].position);
        Assert.Contains("tempWrongDir (active)", player.Step("frames 30") + player.Step("show tempWrongDir"));
        car.transform.rotation = Quaternion.LookRotation(waypoints[6].position - waypoints[5].position);
        Assert.Contains("tempWrongDir (inactive)", player.Step("frames 30") + player.Step("show tempWrongDir"));

        for (int i = 6; i < waypoints.Length; i++) pass(i);
        for (int i = 0; i <= 5; i++) pass(i);
        // The second full lap ends a two-lap race.
        Assert.True(car.raceFinish);
        // The place is shown as rich text with its own colour and size.
        Assert.Contains("FINISHED </Size></Color><Color=#FFE605FF><Size=40>1</Size>", player.Step("show finalPos"));
    }

    // the result by place (the player's row in the result list) and game level: coins, trophies, won or lost, and at
    // GAME_POINT 10 the level's next reward
    [Theory]
    [InlineData(1, "", 150, 10, "GAME_POINT=4 TOTAL_WON=1")]
    [InlineData(4, "", 0, -5, "GAME_POINT=0 TOTAL_LOSS=1")]
    [InlineData(3, "GAME_POINT=8 GAME_LEVEL=12 OFF_ROAD_UPGRADE_1=2", 350, 5, "GAME_POINT=0 OFF_ROAD_UPGRADE_1=3 OFF_ROAD_COUNT_AVIL_1=3")]
    public void RewardsByPlaceAndLevel(int place, string before, int coins, int trophies, string after)
    {
        // Starts at 20 trophies so that a loss's subtraction shows in the total; the tips stay
        // open because the result screen is called directly.
        Race("TROPHY=20 " + before, keepTips: true);
        // The race's own results are replaced by six rows with the player at the chosen place.
        Constant.RESULT_STATE.Clear();
        for (int i = 1; i <= 6; i++)
            Constant.RESULT_STATE.Add(new ResultState(i, i == place ? "Me" : "AI" + i, "", TimeSpan.FromSeconds(30 + i), i == place, true, 20, 0, 1000f, 0, false, false));
        GamePlayUI.instance.ShowResultScreen();
        // Rank weighs 20 in the top three and 10 below; the product is truncated.
        int rank = (int)(UserRecord.GetTrackRank() * (place <= 3 ? 20f : 10f));
        Assert.Equal(1000 + coins, PlayerPrefs.GetInt("COIN"));
        // Math.Sign makes the rank add to a win and subtract from a loss: -5 at rank 0.3 gives 20
        // - 5 - 3.
        Assert.Equal(20 + trophies + Math.Sign(trophies) * rank, PlayerPrefs.GetInt("TROPHY"));
        foreach (string pref in after.Split(' '))
            Assert.Equal(int.Parse(pref.Split('=')[1]), PlayerPrefs.GetInt(pref.Split('=')[0]));
    }
}
