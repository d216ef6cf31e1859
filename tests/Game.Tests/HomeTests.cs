using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HomeTests
{
    static Player Home(out string dataDir)
    {
        Player player = Fresh.Start(out _);
        dataDir = Application.persistentDataPath;
        player.Step("frames 101");
        return player;
    }

    static string Steps(Player player, params string[] steps)
    {
        string output = "";
        foreach (string step in steps) output += player.Step(step);
        return output;
    }

    [Fact]
    public void HudShowsTheRecordAndTooltipsToggle()
    {
        Player player = Home(out _);
        string hud = player.Step("show tempHUD");
        foreach (string line in new[] { "1/0: Guest", "2/1: 0", "3/0/1: 1", "3/1: 0 / 100", "4/1: 1000" }) Assert.Contains(line, hud);
        Assert.Contains("[fill 0.06]", player.Step("show tempHUD/1/1/0"));

        Assert.Contains("3 (active)", Steps(player, "click tempHUD/4", "show tempHUD/4/3"));
        Assert.Contains("3 (inactive)", Steps(player, "click tempHUD/4", "show tempHUD/4/3"));
        string two = Steps(player, "click tempHUD/4", "click tempHUD/2", "mouse 0 0 up", "show tempHUD/4/3", "show tempHUD/2/2");
        Assert.Contains("3 (inactive)", two);
        Assert.Contains("2 (active)", two);
        Assert.Contains("2 (inactive)", Steps(player, "mouse 10 10 down", "mouse 10 10 up", "show tempHUD/2/2"));
    }

    [Fact]
    public void LevelUpOnlyWhenXpReachesTheThreshold()
    {
        Player player = Home(out _);
        MethodInfo levelUp = typeof(MainHud).GetMethod("GameLevelUpgradedLogic", BindingFlags.Instance | BindingFlags.NonPublic);
        UserRecord.SetGameXP(Constant.LEVEL_REQUIR_EXP[1] - 1);
        Assert.False((bool)levelUp.Invoke(MainHud.instance, null));
        Assert.Equal(1, UserRecord.GetGameLavel());

        UserRecord.SetGameXP(Constant.LEVEL_REQUIR_EXP[1]);
        Assert.True((bool)levelUp.Invoke(MainHud.instance, null));
        Assert.Equal((2, 0), (UserRecord.GetGameLavel(), UserRecord.GetGameXP()));
        string popup = player.Step("show tempGameLevelUpgrade");
        Assert.Contains("tempGameLevelUpgrade (active) [button off]", popup);
        Assert.Contains("3/0: 2", popup);
        Assert.Contains("3/1: 0 / 150", player.Step("show tempHUD"));
        Assert.Contains("tempGameLevelUpgrade (inactive)", Steps(player, "frames 150", "click tempGameLevelUpgrade", "show tempGameLevelUpgrade"));
    }

    [Fact]
    public void SettingsAreSavedAndShownAfterReload()
    {
        Player player = Home(out _);
        Steps(player, "call Menu BtnSetting", "call Menu BtnChangeName", "set tempInputname Racer One", "call Menu BtnChangeNameSave",
            "call Menu ArrowLeftControl", "set tempControlAuto false", "call Menu BtnContorlAuto", "call Menu BtnChangeCamera",
            "set tempSteer 0.8", "call Menu BtnSteer", "set tempSound 0.2", "call Menu BtnSound", "set tempMusic 0", "call Menu BtnMusic",
            "call Menu BtnLapCount 3", "set tempLapDropDown 3", "call Menu BtnSettingCross");
        Assert.Equal(("Racer One", 0, 0, 1, 7), (UserRecord.GetPlayerName(), UserRecord.GetControlOption(), UserRecord.GetControlAuto(), UserRecord.GetControlCamera(), UserRecord.GetLap()));

        string shown = Steps(player, "load Home", "frames 1", "show tempHUD/1/0", "show tempControlOption", "show tempControlAuto", "show arrowSettingLeft",
            "show tempChangeCamera", "show tempSteer", "show tempSound", "show tempMusic", "show BGM_MENU", "show tempLap3", "show tempLapDropDown");
        foreach (string line in new[] { "0: Racer One", "[sprite spriteControlOption1]", "[toggle off]", "arrowSettingLeft (active) [button off]",
            "[sprite spriteControlCamera1]", "[slider 0.8]", "[slider 0.2]", "[slider 0]", "[stopped]", "tempLap3 (active) [toggle on]", "[dropdown 3]" })
            Assert.Contains(line, shown);

        Assert.Contains("[toggle on (fixed)]", Steps(player, "call Menu ArrowRightControl", "show tempControlAuto"));
        Assert.Equal(1, UserRecord.GetControlAuto());

        player.Step("set tempLapDropDown 1"); // the first choice after the reload counts too
        Assert.Equal(5, UserRecord.GetLap());
    }

    [Fact]
    public void ProfileShowsStatsAndChangesName()
    {
        Player player = Home(out _);
        string popup = Steps(player, "click PlayerPic/2", "frames 2", "show tempPopup");
        foreach (string line in new[] { "2/3: 0", "3/1: Canyon", "Rookie", "12/1:        -", "13/1:        Basic Car" }) Assert.Contains(line, popup);

        Assert.Contains("input \"Guest\"", Steps(player, "set tempUserName", "call UserProfile BtnChangeName", "show tempUserName"));
        Assert.Equal("Guest", UserRecord.GetPlayerName());
        Assert.Contains("0: Ace", Steps(player, "set tempUserName Ace", "call UserProfile BtnChangeName", "click tempBtnCross", "show tempHUD/1/0"));
        Assert.Contains("nothing at UserProfile", player.Step("show UserProfile"));
    }

    [Fact]
    public void MenuButtonsAskForTheirScenes()
    {
        Player player = Home(out _);
        string loading = Steps(player, "call Menu BtnTrackBuilder", "show Loading");
        Assert.Contains("[sprite tempLoadSprite" + Constant.COUNT_LOAD % 3 + "]", loading);
        Assert.Contains("0/2: " + Constant.TEXT_LOADING[Constant.COUNT_LOAD % Constant.TEXT_LOADING.Length], loading);
        Assert.Contains("[scene DrawPath]", player.Step("frames 1"));
        foreach (var (step, scene) in new[] { ("call Menu BtnGarage", "Garage"), ("call Menu BtnShop", "Shop"), ("click tempHUD/4/2", "Shop"),
            ("call Menu BtnPlanet", "PlanetView"), ("call Menu BtnPreDesignTrack", "PreDesignTrack") })
            Assert.Contains("[scene " + scene + "]", Steps(player, "load Home", "frames 1", step, "frames 1"));
    }

    [Fact]
    public void AttackNeedsASavedTrack()
    {
        Player player = Home(out string dataDir);
        File.Delete(Path.Combine(dataDir, "Default.json"));   // the first run's default track, dropped as drawing anew drops it
        Assert.Contains("can't be pressed now", Steps(player, "load Home", "frames 1", "click btnAttack"));
        string cells = "[" + string.Join(",", new int[20]) + "]";
        File.WriteAllText(Path.Combine(dataDir, "Session.json"), "{\"TrackSpriteId\":" + cells + ",\"TrackNodes\":[0,0,1,5,4,0],\"Direction\":[\"L_R\",\"U_D\",\"R_L\",\"D_U\"],"
            + "\"ONROADKEY\":" + cells + ",\"ONROADROTATION\":" + cells + ",\"OFFROADKEY\":" + cells + ",\"OFFROADROTATION\":" + cells + "}");
        Assert.Contains("btnAttack (active) [button on]", Steps(player, "load Home", "frames 1", "show btnAttack"));
        Assert.Contains("[scene GamePlay]", Steps(player, "call Menu BtnAttack", "frames 1"));
        Assert.Equal(4, Constant.ROAD_LIST.Count);
    }

    [Fact]
    public void BadgesShowPendingUpgradesOfEveryUnlockedCarAndHurdle()
    {
        Player player = Home(out _);
        Assert.Contains("tempNotifyGarage (inactive)", player.Step("show tempNotifyGarage"));
        Assert.Contains("tempNotifyHanddraw (inactive)", player.Step("show tempNotifyHanddraw"));
        UserRecord.SetCarSpeedUpgrade(0, UserRecord.GetCarSpeedCurrent(0) + 1);
        Assert.Contains("tempNotifyGarage (active)", Steps(player, "load Home", "frames 1", "show tempNotifyGarage"));
        UserRecord.SetCarSpeedUpgrade(0, UserRecord.GetCarSpeedCurrent(0));
        UserRecord.SetCarLock(1, 2);                                 // cars 1 and 2 bought: only car 1, not the last, has one pending
        UserRecord.SetCarLock(2, 2);
        UserRecord.SetCarAccUpgrade(1, UserRecord.GetCarAccCurrent(1) + 1);
        Assert.Contains("tempNotifyGarage (active)", Steps(player, "load Home", "frames 1", "show tempNotifyGarage"));
        UserRecord.SetOffRoadHurdleUpgrade(2, 2);
        Assert.Contains("tempNotifyHanddraw (active)", Steps(player, "load Home", "frames 1", "show tempNotifyHanddraw"));
    }
}
