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
}
