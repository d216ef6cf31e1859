using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new player on an empty GAME_DATA_DIR, started as examples/Play starts the game.</summary>
public static class Fresh
{
    public static Player Start(out string output, string dataDir = null)
    {
        dataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        var player = new Player();
        output = player.Start();
        return player;
    }
}
