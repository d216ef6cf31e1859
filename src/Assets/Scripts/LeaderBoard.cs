/*
 * Sign-in and Google Play Games reporting for the game. LeaderBoard is a scene-persistent
 * singleton that activates the Play Games platform and authenticates once at startup, then stores
 * a shortened player name and, when needed, loads the profile picture. Other scripts call its
 * public methods to post the total-wins score, unlock achievements by numeric key, or open the
 * platform UIs. Each call first checks internet reachability and does nothing when the device is
 * offline. Achievement keys are translated to the string IDs held in LeaderBoardAndroid.
 */
using System;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using UnityEngine;
using UnityEngine.SocialPlatforms;
/// <summary>
/// Achievement and leaderboard ID strings that are passed as-is to Social.ReportProgress and
/// Social.ReportScore, so they must match the IDs configured for the game.
/// </summary>
public static class LeaderBoardAndroid
{
    public const string achievement_get_100_trophy = "YOUR_ACHIEVEMENT_ID_GET_100_TROPHY";
    public const string achievement_unlock_odare = "YOUR_ACHIEVEMENT_ID_UNLOCK_ODARE";
    public const string achievement_won_your_first_race = "YOUR_ACHIEVEMENT_ID_WON_FIRST_RACE";
    public const string achievement_kill_100_cars = "YOUR_ACHIEVEMENT_ID_KILL_100_CARS";
    public const string achievement_buy_ninja = "YOUR_ACHIEVEMENT_ID_BUY_NINJA";
    public const string achievement_get_50_trophy = "YOUR_ACHIEVEMENT_ID_GET_50_TROPHY";
    public const string achievement_move_water_to_desert = "YOUR_ACHIEVEMENT_ID_MOVE_WATER_TO_DESERT";
    public const string achievement_move_green_to_water = "YOUR_ACHIEVEMENT_ID_MOVE_GREEN_TO_WATER";
    public const string achievement_move_lava_to_moon = "YOUR_ACHIEVEMENT_ID_MOVE_LAVA_TO_MOON";
    public const string achievement_move_desert_to_lava = "YOUR_ACHIEVEMENT_ID_MOVE_DESERT_TO_LAVA";
    public const string achievement_draw_your_first_track = "YOUR_ACHIEVEMENT_ID_DRAW_FIRST_TRACK";
    public const string achievement_buy_bone_crackar = "YOUR_ACHIEVEMENT_ID_BUY_BONE_CRACKAR";
    public const string achievement_buy_brutal = "YOUR_ACHIEVEMENT_ID_BUY_BRUTAL";
    public const string leaderboard_maximum_races_won = "YOUR_LEADERBOARD_ID_MAXIMUM_RACES_WON";
    public const string achievement_buy_bone_skull_dragon = "YOUR_ACHIEVEMENT_ID_BUY_BONE_SKULL_DRAGON";
    public const string achievement_buy_dustin = "YOUR_ACHIEVEMENT_ID_BUY_DUSTIN";
}
/// <summary>
/// Persistent singleton that routes all social calls; other scenes reach it through
/// LeaderBoard.instance.
/// </summary>
public class LeaderBoard : MonoBehaviour
{
    public static LeaderBoard instance;


    /// <summary>
    /// Picture shown before sign-in; LoginAndroid only loads the profile image while
    /// Constant.USER_PIC still has the name "avtar_default", so this sprite must carry that name
    /// for the picture to be replaced.
    /// </summary>
    public  Sprite defalutSprite;

    private static Action<bool> arp;


    /// <summary>
    /// A second copy arriving with a reloaded scene destroys itself and returns early, so USER_PIC
    /// is not reset to the default and Start's login is not repeated by that copy.
    /// </summary>
    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        instance = this;
        Constant.USER_PIC = defalutSprite;
        DontDestroyOnLoad(transform.gameObject);
    }

    private void ProcessAuthentication(bool success)
    {
        if (success)
        {

        }
    }


    /// <summary>
    /// Waits five seconds after sign-in, then polls once per frame until the platform has delivered
    /// the avatar texture.
    /// </summary>
    IEnumerator LoadPic()
    {
        yield return new WaitForSeconds(5.0f);
        while (Social.localUser.image == null)
        {
            yield return null;
        }
        Texture2D tempTexture = Social.localUser.image;
        // Uses the whole texture with a centred pivot and 100 pixels per unit.
        Constant.USER_PIC = Sprite.Create
        (
            tempTexture,
            new Rect(0, 0, tempTexture.width, tempTexture.height),
            new Vector2(0.5f, 0.5f),
            100.0f
        );
        if (MainHud.instance) MainHud.instance.SetUserPic(); // the player may have left the HUD's scene meanwhile
    }

    /// <summary>
    /// Sign-in runs once, when the surviving singleton starts.
    /// </summary>
    void Start()
    {
        Login();
    }

    public void Login()
    {

        LoginAndroid();

    }

    public void PostScore()
    {

        PostScoreAndroid();

    }


    /// <summary>
    /// Keys 1 to 15 map to achievement IDs; any other key yields an empty ID, which is still
    /// reported, and the same key is what UserRecord.SetGoal stores on success.
    /// </summary>
    public void PostAchievement(int key)
    {
        string key_str = GetKeyAndroid(key);

        PostAchievementAndroid(key_str, key);

    }

    public void ShowAchievement()
    {
        ShowAchievementAndroid();
    }

    public void ShowLeaderBoard()
    {
        ShowLeaderBoardAndroid();
    }

    /// <summary>
    /// Example: key 3 returns achievement_unlock_odare, key 15 returns
    /// achievement_move_lava_to_moon.
    /// </summary>
    string GetKeyAndroid(int key)
    {
        string returnValue = string.Empty;

        switch (key)
        {
            case 1:
                returnValue = LeaderBoardAndroid.achievement_draw_your_first_track;
                break;

            case 2:
                returnValue = LeaderBoardAndroid.achievement_won_your_first_race;
                break;

            case 3:
                returnValue = LeaderBoardAndroid.achievement_unlock_odare;
                break;

            case 4:
                returnValue = LeaderBoardAndroid.achievement_buy_ninja;
                break;

            case 5:
                returnValue = LeaderBoardAndroid.achievement_buy_dustin;
                break;

            case 6:
                returnValue = LeaderBoardAndroid.achievement_buy_brutal;
                break;

            case 7:
                returnValue = LeaderBoardAndroid.achievement_buy_bone_crackar;
                break;

            case 8:
                returnValue = LeaderBoardAndroid.achievement_buy_bone_skull_dragon;
                break;

            case 9:
                returnValue = LeaderBoardAndroid.achievement_get_50_trophy;
                break;

            case 10:
                returnValue = LeaderBoardAndroid.achievement_get_100_trophy;
                break;

            case 11:
                returnValue = LeaderBoardAndroid.achievement_kill_100_cars;
                break;

            case 12:
                returnValue = LeaderBoardAndroid.achievement_move_green_to_water;
                break;

            case 13:
                returnValue = LeaderBoardAndroid.achievement_move_water_to_desert;
                break;

            case 14:
                returnValue = LeaderBoardAndroid.achievement_move_desert_to_lava;
                break;

            case 15:
                returnValue = LeaderBoardAndroid.achievement_move_lava_to_moon;
                break;
        }
        return returnValue;
    }

    /// <summary>
    /// Activate must run before Authenticate so that Social.localUser is the Play Games user;
    /// offline, neither step happens and no later retry is made here.
    /// </summary>
    void LoginAndroid()
    {
        if (IsConnection())
        {
            GooglePlayGames.PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    string name = Social.localUser.userName;
                    // Names over 8 characters are cut to 8, trimmed, and given "...", e.g.
                    // "SpeedRacer99" becomes "SpeedRac...".
                    if (name.Length > 8)
                    {
                        name = name.Remove(8);
                        name = name.Trim();
                        name += "...";
                    }
                    UserRecord.SetPlayerName(name);
                    if (MainHud.instance) MainHud.instance.SetPlayerName(); // the player may have left the HUD's scene meanwhile
                    // The picture is fetched only when the default avatar is still in use.
                    if (Constant.USER_PIC.name.Equals("avtar_default"))
                    {
                        StartCoroutine(LoadPic());
                    }
                }
            });
        }
    }

    /// <summary>
    /// Reports the lifetime race-win count from UserRecord to the maximum-races-won leaderboard;
    /// the callback ignores the outcome.
    /// </summary>
    void PostScoreAndroid()
    {
        if (IsConnection())
        {
            Social.ReportScore(UserRecord.GetTotalWon(), LeaderBoardAndroid.leaderboard_maximum_races_won, (bool success) =>
            {
            });
        }
    }

    void PostAchievementAndroid(string id, int key)
    {
        if (IsConnection())
        {
            // Progress 100 marks the achievement fully complete; the goal is recorded locally only
            // when the platform confirms, so a failed report leaves it unrecorded.
            Social.ReportProgress(id, 100, (bool success) =>
            {
                if (success)
                {
                    UserRecord.SetGoal(key);
                }
            });
        }
    }

    void ShowLeaderBoardAndroid()
    {
        if (IsConnection())
        {
            // The current win count is posted before the UI opens, so the board shows the latest
            // score.
            PostScore();
            Social.ShowLeaderboardUI();
        }
    }

    void ShowAchievementAndroid()
    {
        if (IsConnection())
        {
            Social.ShowAchievementsUI();
        }
    }

    /// <summary>
    /// Checks only that some network is reachable, not that the Play Games service responds.
    /// </summary>
    bool IsConnection()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        return false;
    }
}
