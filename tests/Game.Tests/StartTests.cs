using Xunit;

public class StartTests
{
    [Fact]
    public void SplashLoadsHomeAfterTwoSeconds()
    {
        Player player = Fresh.Start(out string output);
        Assert.Contains("[scene Splash]", output);
        Assert.DoesNotContain("Home", player.Step("frames 98"));
        Assert.Contains("'Home'", player.Step("frames 2"));
    }
}
