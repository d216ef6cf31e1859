using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class LeaderBoardTests
{
    [Fact]
    public void SignsInTakesNameAndPictureAndPostsToTheStandIn()
    {
        Player player = Fresh.Start(out _);
        var picture = new Texture2D(64, 64);
        ((LocalUser)Social.localUser).image = picture;
        try
        {
            player.Step("frames 150");
            Assert.Equal("Player", UserRecord.GetPlayerName());
            Assert.Equal("Player", MainHud.instance.tempHUD.GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
            player.Step("frames 250");
            Assert.Same(picture, MainHud.instance.tempHUD.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite.texture);
        }
        finally { ((LocalUser)Social.localUser).image = null; }

        player.Step("call Menu BtnLeaderBoard");
        Assert.Equal(new System.Collections.Generic.KeyValuePair<string, long>(LeaderBoardAndroid.leaderboard_maximum_races_won, 0), Social.ReportedScores.Last());
        player.Step("call LeaderBoard PostAchievement 9");
        Assert.Equal(1, UserRecord.GetGoal(9));
        Assert.Equal(LeaderBoardAndroid.achievement_get_50_trophy, Social.ReportedAchievements.Last().Key);
    }

    [Fact]
    public void WithoutNetworkStaysSignedOutAndReportsNothing()
    {
        Player player = Fresh.Start(out _);
        player.Step("network NotReachable");
        player.Step("frames 150");
        Assert.Equal("Guest", UserRecord.GetPlayerName());
        int scores = Social.ReportedScores.Count, achievements = Social.ReportedAchievements.Count;
        player.Step("call Menu BtnLeaderBoard");
        player.Step("call LeaderBoard PostAchievement 1");
        Assert.Equal(0, UserRecord.GetGoal(1));
        Assert.Equal(scores, Social.ReportedScores.Count);
        Assert.Equal(achievements, Social.ReportedAchievements.Count);
        Assert.Contains("[scene Shop]", player.Step("click tempHUD/4/2") + player.Step("frames 1"));
    }
}
