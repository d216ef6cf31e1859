// Stand-in for UnityEngine.Social, UnityEngine.SocialPlatforms and Google Play Games (PlayGamesPlatform and the
// plugin types the GooglePlayGames files name): a plain sign-in stand-in that keeps reported scores and achievements in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>Scores reported so far: (leaderboard id, score).</summary>
        public static readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
        /// <summary>Achievement progress reported so far: (achievement id, percent).</summary>
        public static readonly List<KeyValuePair<string, double>> ReportedAchievements = new List<KeyValuePair<string, double>>();

        public static ILocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) ReportedScores.Add(new KeyValuePair<string, long>(board, score));
            callback?.Invoke(ok);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) ReportedAchievements.Add(new KeyValuePair<string, double>(achievementID, progress));
            callback?.Invoke(ok);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[leaderboard] " + ReportedScores.Count + " score(s)");
            foreach (KeyValuePair<string, long> s in ReportedScores) Console.WriteLine("  " + s.Key + ": " + s.Value);
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("[achievements] " + ReportedAchievements.Count + " report(s)");
            foreach (KeyValuePair<string, double> a in ReportedAchievements) Console.WriteLine("  " + a.Key + ": " + a.Value + "%");
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        string userName { get; }
        Texture2D image { get; }
    }

    /// <summary>The signed-in player: Authenticate succeeds unless the device has no internet.</summary>
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string userName { get; set; } = "Player";
        /// <summary>The player's picture: none unless a test gives one.</summary>
        public Texture2D image { get; set; }

        public void Authenticate(Action<bool> callback)
        {
            // the answer comes back after a network round trip, as on a device
            Host.After(3f, () =>
            {
                authenticated = Application.internetReachability != NetworkReachability.NotReachable;
                callback?.Invoke(authenticated);
            });
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate()
        {
        }
    }
}

// The two namespaces LeaderBoard.cs opens; it uses nothing in them.
namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.OurUtils
{
    public static class PlayGamesHelperObject { }
}

// The plugin types that the two files under GooglePlayGames/Platforms/Android name.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<T> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
