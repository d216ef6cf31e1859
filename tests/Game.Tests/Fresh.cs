using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Fresh.NoGameExceptions]

/// <summary>A new player on an empty GAME_DATA_DIR, started as examples/Play starts the game.</summary>
public static class Fresh
{
    public static Player Start(out string output, string dataDir = null)
    {
        dataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        UnityEngine.Random.InitState(2); // races repeat: the same mystery-box weapons and AI shots each run
        var player = new Player();
        output = player.Start();
        return player;
    }

    /// <summary>Fails a test when the game raised an exception (the start prints each as "exception:").</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class NoGameExceptionsAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest) { Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors)); }
    }
}
