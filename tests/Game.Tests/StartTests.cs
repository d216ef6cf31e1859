using Xunit;

public class StartTests
{
    [Fact]
    public void SplashLoadsHomeAfterTwoSeconds()
    {
        Player player = Fresh.Start(out string output);
        Assert.Contains("[scene Splash]", output);
        Assert.Contains("[scene Splash]", player.Step("frames 98"));
        Assert.Contains("[scene Home]", player.Step("frames 2"));
    }

    [Fact]
    public void FirstRunDefaultsAreWrittenOnceAndKept()
    {
        Player player = Fresh.Start(out _);
        string prefs = player.Step("frames 100") + player.Step("prefs");
        foreach (string pref in new[] { "COIN = 1000", "CAR_LOCK0 = 2", "CAR_LOCK1 = 0", "TYRE_UPGRADE_0 = 2", "DECAL_UPGRDE_0 = 2", "ON_ROAD_LOCK_3 = 1",
            "ON_ROAD_LOCK_4 = 0", "OFF_ROAD_LOCK_3 = 1", "OFF_ROAD_LOCK_4 = 0", "WEAPONS_LOCK_4 = 1", "WEAPONS_LOCK_5 = 0", "PLAYER_NAME = Guest", "GAME_LEVEL = 1" })
            Assert.Contains("  " + pref + "\n", prefs);
        player.Step("frames 1");
        foreach (string step in new[] { "call Menu BtnSetting", "call Menu BtnChangeName", "set tempInputname Racer" }) player.Step(step);

        player = Fresh.Start(out _, UnityEngine.Application.persistentDataPath);
        Assert.Contains("1/0: Racer", player.Step("frames 101") + player.Step("show tempHUD"));
        Assert.Equal(1000, UserRecord.GetCoin());
    }
}
