/*
 * Keeps the player's progress and settings in Unity's PlayerPrefs, using string constants as key
 * prefixes that are completed with a car, hurdle, weapon, track, goal or help index. On Awake,
 * DBLogic seeds a full set of starting values once for each value of the DB key. SetIntialData
 * then overrides the part that starts owned, and a separate check sets up the default track path.
 * The rest of the class is static get/set pairs that other scripts call without an instance.
 * Several setters also derive values: running maxima, one-step counters, a clamped trophy count,
 * or the live audio volume. PlayerPrefs.GetInt and GetFloat return 0 for a missing key, so any
 * getter called before seeding reports 0.
 */
using UnityEngine;
using System.IO;


public class UserRecord : MonoBehaviour {



    //CAR HURDLE

    //On road Hurdle    

    private const string ON_ROAD_CURRENT   = "ON_ROAD_CURRENT_";
    /// <summary>
    /// With ON_ROAD_CURRENT above, these prefixes take a hurdle index from 1 to HURDLE_ON_ROAD_MAX,
    /// so the first on-road lock key is ON_ROAD_LOCK_1; index 0 is never seeded and reads as 0.
    /// </summary>
    private const string ON_ROAD_UPGRADE   = "ON_ROAD_UPGRADE_";
    private const string ON_ROAD_LOCK      = "ON_ROAD_LOCK_";
    private const string ON_ROAD_COUNT_USE = "ON_ROAD_COUNT_USE_";
    private const string ON_ROAD_COUNT_AVIL = "ON_ROAD_COUNT_AVIL_";



    //Off Road Hurdle
    private const string OFF_ROAD_CURRENT  = "OFF_ROAD_CURRENT_";
    /// <summary>
    /// Same layout as the on-road keys, indexed 1 to HURDLE_OFF_ROAD_MAX; for example, the last
    /// available-count key is OFF_ROAD_COUNT_AVIL_10.
    /// </summary>
    private const string OFF_ROAD_UPGRADE  = "OFF_ROAD_UPGRADE_";
    private const string OFF_ROAD_LOCK     = "OFF_ROAD_LOCK_";
    private const string OFF_ROAD_COUNT_USE = "OFF_ROAD_COUNT_USE_";
    private const string OFF_ROAD_COUNT_AVIL = "OFF_ROAD_COUNT_AVIL_";


    //Car Tyre    

    private const string TYRE_UPGRADE = "TYRE_UPGRADE_";

    //Car Decal

    private const string DECAL_UPGRADE = "DECAL_UPGRDE_";


    //Weapons

    private const string WEAPONS_LOCK = "WEAPONS_LOCK_";
    /// <summary>
    /// Weapon keys take a 0-based index. DBLogic seeds indices 0 to 9 by reusing
    /// HURDLE_OFF_ROAD_MAX as the count, and WEAPONS_USE is only changed by SetWeaponsUse, which
    /// adds one, or by first-run seeding, which writes 0.
    /// </summary>
    private const string WEAPONS_CURRENT = "WEAPONS_CURRENT_";
    private const string WEAPONS_UPGRADE = "WEAPONS_UPGRADE_";
    private const string WEAPONS_USE = "WEAPONS_USE_";


    //User & Control & Audio

    private const string PLAYER_NAME = "PLAYER_NAME";

    /// <summary>
    /// Control, audio and lap keys each hold a single value with no index suffix; their first-run
    /// values are written near the end of DBLogic's seeding block.
    /// </summary>
    private const string CONTROL_AUTO = "CONTROL_AUTO";
    private const string CONTROL_OPTION = "CONTROL_OPTION";
    private const string CONTROL_CAMERA = "CONTROL_CAMERA";


    private const string MUSIC = "MUSIC";
    private const string SOUND = "SOUND";
    /// <summary>
    /// The key is the string exactly as written here, including its leading space, so anything
    /// reading this setting must use this constant or GetSteer to hit the same entry.
    /// </summary>
    private const string STEER = " STEER";
    private const string TRACK_RANK = "TRACK_RANK";


    private const string LAP_OPTION = "LAP_OPTION";
    private const string LAP_COUNT = "LAP_COUNT";



    //Game Info

    private const string USER_CAR = "USER_CAR";
    private const string USER_TYRE = "USER_TYRE";
    /// <summary>
    /// USER_DECAL is stored per car (USER_DECAL_0, USER_DECAL_1, and so on), while USER_CAR and
    /// USER_TYRE are single keys shared by all cars.
    /// </summary>
    private const string USER_DECAL = "USER_DECAL_";

    //Car
    private const string CAR_LOCK = "CAR_LOCK";

    // CAR UPGRADE

    private const string CAR_SPD_CURRENT = "CAR_SPD_CURRENT_";
    /// <summary>
    /// Each car stat uses prefixes completed by a car index from 0 to 7. CURRENT and UPGRADE both
    /// start at the stat's minimum from Constant, and MAX holds the ceiling read by the
    /// GetCar...Max methods.
    /// </summary>
    private const string CAR_SPD_UPGRADE = "CAR_SPD_UPGRADE_";
    private const string CAR_SPD_MAX     = "CAR_SPD_MAX_";
    private const string CAR_SPD_LOCK    = "CAR_SPD_LOCK_";


    private const string CAR_DUR_CURRENT = "CAR_DUR_CURRENT_";
    private const string CAR_DUR_UPGRADE = "CAR_DUR_UPGRADE_";
    private const string CAR_DUR_MAX     = "CAR_DUR_MAX_";
    private const string CAR_DUR_LOCK    = "CAR_DUR_LOCK_";


    private const string CAR_ACC_CURRENT = "CAR_ACC_CURRENT_";
    private const string CAR_ACC_UPGRADE = "CAR_ACC_UPGRADE_";
    private const string CAR_ACC_MAX     = "CAR_ACC_MAX_";
    private const string CAR_ACC_LOCK    = "CAR_ACC_LOCK_";

    private const string CAR_CTRL_CURRENT = "CAR_CTRL_CURRENT_";
    private const string CAR_CTRL_UPGRADE = "CAR_CTRL_UPGRADE_";
    private const string CAR_CTRL_MAX     = "CAR_CTRL_MAX_";
    private const string CAR_CTRL_LOCK    = "CAR_CTRL_LOCK_";


    private const string ARENA = "ARENA";

    private const string TROPHY = "TROPHY";
    private const string COIN = "COIN";
    private const string GEM = "GEM";

    /// <summary>
    /// Level, points and XP are plain values; their setters overwrite them with no range or
    /// consistency checks.
    /// </summary>
    private const string GAME_LEVEL = "GAME_LEVEL";
    private const string GAME_POINT = "GAME_POINT";

    private const string GAME_XP = "GAME_XP";

    private const string DRAW_PATH = "DRAW_PATH";


    private const string DEFAULT_PATH = "DEFAULT_PATH";
    //Acheivement

    private const string TOTAL_WON = "TOTAL_WON";

    private const string TOTAL_LOSS = "TOTAL_LOSS";

    private const string TOTAL_KILL = "TOTAL_KILL";

    /// <summary>
    /// Achievement records: the *_LONG floats, CRT_TRACK_LENGTH and HIGH_ATTACK only grow through
    /// their setters, while TOTAL_* and PERFACT_RUN are counters that rise by one per setter call.
    /// </summary>
    private const string CRT_TRACK_LENGTH = "CRT_TRACK_LENGTH";
    private const string HIGH_TROHY       = "HIGH_TROHY";

    private const string GREEN_LONG = "GREEN_LONG";
    private const string WATER_LONG = "WATER_LONG";
    private const string DESERT_LONG = "DESERT_LONG";
    private const string LAVA_LONG = "LAVA_LONG";
    private const string MOON_LONG = "MOON_LONG";

    private const string HIGH_ATTACK = "HIGH_ATTACK";
    private const string PERFACT_RUN = "PERFACT_RUN";


    /// <summary>
    /// GOAL_ is completed by a 1-based goal number; DBLogic clears GOAL_1 to GOAL_15, and
    /// SetTotalKill checks goal 11.
    /// </summary>
    private const string GOAL = "GOAL_";

    private const string SKIP = "SKIP";

    /// <summary>
    /// PRE_TRACK_ takes a track id from 0 to 14 and HELP_ a help index from 0 to 9, matching the
    /// ranges DBLogic seeds.
    /// </summary>
    private const string PRE_TRACK = "PRE_TRACK_";

    private const string HELP = "HELP_";


    /// <summary>
    /// These are the inclusive upper bounds of the 1-based hurdle loops. HURDLE_OFF_ROAD_MAX also
    /// sets how many decal and weapon slots (0 to 9) are seeded, and how many off-road use counts
    /// are cleared.
    /// </summary>
    private const int HURDLE_ON_ROAD_MAX = 7;
    private const int HURDLE_OFF_ROAD_MAX = 10;


    //Database Control
    private string DB = "DB_00010";





    // Use this for initialization
    void Awake() {
        // Seeding runs when this component wakes, so the static getters see seeded values only
        // once an instance of it has been loaded.
        DBLogic();       
    }

    void DBLogic()
    {
        // DB names a version flag key. GetInt returns 0 while that key is missing, so this block
        // runs on a fresh install or after DB is changed to a new string, and then never again for
        // that string. The flag is written first, so the block is not retried even if it stops
        // partway. Reseeding overwrites progress such as coins and unlocks.
        if (PlayerPrefs.GetInt(DB) == 0)
        {

            PlayerPrefs.SetInt(DB, 1);


            string key = string.Empty;
            string value = string.Empty;
            string lockKey = string.Empty;
            string countKeyUse = string.Empty;
            string countKeyAvil = string.Empty;


            /* OnRoad Hurdle Setting */



            for (int i = 1; i <= HURDLE_ON_ROAD_MAX; i++)
            {

                // Every on-road hurdle from 1 to 7 starts with lock 0, current and upgrade 1, no
                // uses and 1 available; SetIntialData later raises hurdles 1 to 3.
                key = ON_ROAD_CURRENT + i;
                value = ON_ROAD_UPGRADE + i;
                lockKey = ON_ROAD_LOCK + i;
                countKeyUse = ON_ROAD_COUNT_USE + i;
                countKeyAvil = ON_ROAD_COUNT_AVIL + i;

                //sold
                PlayerPrefs.SetInt(lockKey, 0);
                PlayerPrefs.SetInt(key, 1);
                PlayerPrefs.SetInt(value, 1);
                PlayerPrefs.SetInt(countKeyUse, 0);
                PlayerPrefs.SetInt(countKeyAvil, 1);

            }


            /* off Road Hurdle Setting */



            for (int i = 1; i <= HURDLE_OFF_ROAD_MAX; i++)
            {

                // Off-road hurdles 1 to 10 get the same starting values as the on-road ones,
                // before SetIntialData changes hurdles 1 to 3.
                key = OFF_ROAD_CURRENT + i;
                value = OFF_ROAD_UPGRADE + i;
                lockKey = OFF_ROAD_LOCK + i;
                countKeyUse = OFF_ROAD_COUNT_USE + i;
                countKeyAvil = OFF_ROAD_COUNT_AVIL + i;

                //sold
                PlayerPrefs.SetInt(lockKey, 0);
                PlayerPrefs.SetInt(key, 1);
                PlayerPrefs.SetInt(value, 1);
                PlayerPrefs.SetInt(countKeyUse, 0);
                PlayerPrefs.SetInt(countKeyAvil, 1);

            }


            string trackKey = string.Empty;


            // Tracks 0, 1 and 2 start at 1 and tracks 3 to 14 at 0; for example, PRE_TRACK_2 is 1
            // and PRE_TRACK_3 is 0.
            for (int i = 0; i < 15; i++)
            {

                trackKey = PRE_TRACK + i;

                if (i <= 2)
                {
                    PlayerPrefs.SetInt(trackKey, 1);
                }
                else
                {

                    PlayerPrefs.SetInt(trackKey, 0);

                }

            }




            //Car

            string carKey = string.Empty;
            string userDecalKey = string.Empty;
            // Cars 0 to 7 start with CAR_LOCK 0 and decal 0. SetIntialData then sets CAR_LOCK0 to
            // 2, which GetLastUnLockCar counts as unlocked because it only tests for a value above
            // 0.
            for (int i = 0; i < 8; i++)
            {
                carKey = CAR_LOCK + i;
                userDecalKey = USER_DECAL + i;


                PlayerPrefs.SetInt(carKey, 0);
                PlayerPrefs.SetInt(userDecalKey, 0);
            }

            // The loop reads index i from eight Constant arrays, so each array needs at least
            // eight entries; otherwise an IndexOutOfRangeException ends the block here and the
            // remaining defaults are not written.
            for (int i = 0; i < 8; i++)
            {
                key      = CAR_SPD_CURRENT + i;
                value    = CAR_SPD_UPGRADE + i;

                // lockKey is reused here for the stat's MAX key: MAX receives the ceiling, while
                // CURRENT and UPGRADE both start at the minimum.
                lockKey  = CAR_SPD_MAX + i;

                string key1   = CAR_ACC_CURRENT + i;
                string value1 = CAR_ACC_UPGRADE + i;

                string lockKey1 = CAR_ACC_MAX + i;

                string key2     = CAR_DUR_CURRENT + i;
                string value2   = CAR_DUR_UPGRADE + i;

                string lockKey2 = CAR_DUR_MAX + i;

                string key3   = CAR_CTRL_CURRENT + i;
                string value3 = CAR_CTRL_UPGRADE + i;

                string lockKey3 = CAR_CTRL_MAX + i;

                // For a car whose speed minimum is m and maximum is M, CAR_SPD_CURRENT_i and
                // CAR_SPD_UPGRADE_i become m and CAR_SPD_MAX_i becomes M; acceleration, durability
                // and control follow the same pattern.
                PlayerPrefs.SetInt(key, Constant.CAR_UPGRADE_SPEED_MIN[i]);
                PlayerPrefs.SetInt(value, Constant.CAR_UPGRADE_SPEED_MIN[i]);
                PlayerPrefs.SetInt(lockKey, Constant.CAR_UPGRADE_SPEED_MAX[i]);

                PlayerPrefs.SetInt(key1, Constant.CAR_UPGRADE_ACC_MIN[i]);
                PlayerPrefs.SetInt(value1, Constant.CAR_UPGRADE_ACC_MIN[i]);
                PlayerPrefs.SetInt(lockKey1, Constant.CAR_UPGRADE_ACC_MAX[i]);

                PlayerPrefs.SetInt(key2, Constant.CAR_UPGRADE_DUR_MIN[i]);
                PlayerPrefs.SetInt(value2, Constant.CAR_UPGRADE_DUR_MIN[i]);
                PlayerPrefs.SetInt(lockKey2, Constant.CAR_UPGRADE_DUR_MAX[i]);

                PlayerPrefs.SetInt(key3, Constant.CAR_UPGRADE_CONTROL_MIN[i]);
                PlayerPrefs.SetInt(value3, Constant.CAR_UPGRADE_CONTROL_MIN[i]);
                PlayerPrefs.SetInt(lockKey3, Constant.CAR_UPGRADE_CONTROL_MAX[i]);

            }


            string helpkey = string.Empty;

            // Clears the help flags HELP_0 to HELP_9, the range GetHelp and SetHelp are seeded
            // for.
            for (int i = 0; i < 10; i++)
            {

                helpkey = HELP + i;


                PlayerPrefs.SetInt(helpkey, 0);
              

            }

            /* Tyre  And Decal Setting */

            string TyreKey = string.Empty;

            // Tyre slots 0 to 19 and decal slots 0 to 9 start at 0; the tyre and decal lock
            // accessors read these same UPGRADE keys.
            for (int i = 0; i < 20; i++)
            {

                TyreKey = TYRE_UPGRADE + i;

                PlayerPrefs.SetInt(TyreKey, 0);
            }

            string decalKey = string.Empty;

            for (int i = 0; i < HURDLE_OFF_ROAD_MAX; i++)
            {

                decalKey = DECAL_UPGRADE + i;

                PlayerPrefs.SetInt(decalKey, 0);
            }

            //Achievement

            string goalKey = string.Empty;

            // Goals are numbered from 1, so this clears GOAL_1 through GOAL_15 and leaves GOAL_0
            // unset.
            for (int i = 1; i <= 15; i++)
            {

                goalKey = GOAL + i;
                PlayerPrefs.SetInt(goalKey, 0);
            }

            string weaponLockKey = string.Empty;
            string weaponCurrentKey = string.Empty;
            string weaponUpgradeKey = string.Empty;
            string weaponUseKey = string.Empty;


            /* Weapons Upgrade Setting */


            for (int i = 0; i < HURDLE_OFF_ROAD_MAX; i++)
            {

                // Weapons 0 to 9 start with lock 0, current and upgrade 1 and a zero use count;
                // SetIntialData then sets the lock of weapons 0 to 4 to 1.
                weaponLockKey = WEAPONS_LOCK + i;
                weaponCurrentKey = WEAPONS_CURRENT + i;
                weaponUpgradeKey = WEAPONS_UPGRADE + i;
                weaponUseKey = WEAPONS_USE + i;
                //sold
                PlayerPrefs.SetInt(weaponLockKey, 0);
                PlayerPrefs.SetInt(weaponCurrentKey, 1);
                PlayerPrefs.SetInt(weaponUpgradeKey, 1);
                PlayerPrefs.SetInt(weaponUseKey, 0);

            }


            // Single-value defaults: level 1, 1000 coins, and no gems or trophies.
            PlayerPrefs.SetInt(GAME_LEVEL, 1);

            PlayerPrefs.SetInt(GAME_POINT, 0);
            PlayerPrefs.SetInt(GAME_XP, 0);

            PlayerPrefs.SetInt(COIN, 1000);
            PlayerPrefs.SetInt(GEM, 0);
            PlayerPrefs.SetInt(TROPHY, 0);


            // The player name starts as the literal Guest.
            PlayerPrefs.SetString(PLAYER_NAME, "Guest");

            PlayerPrefs.SetInt(CONTROL_AUTO, 1);
            PlayerPrefs.SetInt(CONTROL_OPTION, 1);
            PlayerPrefs.SetInt(CONTROL_CAMERA, 0);

            PlayerPrefs.SetInt(LAP_COUNT, 1);
            PlayerPrefs.SetInt(LAP_OPTION, 0);

            // Writing SOUND here does not change AudioListener.volume; only SetSound applies a
            // volume to the listener.
            PlayerPrefs.SetFloat(SOUND, 0.5f);
            PlayerPrefs.SetFloat(MUSIC, 0.5f);
            PlayerPrefs.SetFloat(STEER, 0.5f);

            PlayerPrefs.SetFloat(TRACK_RANK, 0.06f);

            PlayerPrefs.SetInt(DRAW_PATH, 0);

            PlayerPrefs.SetInt(SKIP, 0);

            PlayerPrefs.SetInt(ARENA, 0);

            //Achievement

          

            PlayerPrefs.SetInt(PERFACT_RUN, 0);

            // Achievement records start at 0, which is also the value the keep-the-maximum setters
            // compare against, so a first value must be above 0 to be stored.
            PlayerPrefs.SetFloat(HIGH_ATTACK, 0);

            PlayerPrefs.SetFloat(GREEN_LONG, 0);

            PlayerPrefs.SetFloat(WATER_LONG, 0);

            PlayerPrefs.SetFloat(DESERT_LONG, 0);
            PlayerPrefs.SetFloat(LAVA_LONG, 0);

            PlayerPrefs.SetFloat(MOON_LONG, 0);

            PlayerPrefs.SetInt(TOTAL_WON, 0);
            PlayerPrefs.SetInt(TOTAL_LOSS, 0);
            PlayerPrefs.SetInt(TOTAL_KILL, 0);
            PlayerPrefs.SetInt(HIGH_TROHY, 0);

            PlayerPrefs.SetFloat(CRT_TRACK_LENGTH, 0);

          // This runs last so that its values replace the defaults written above for the starter
          // hurdles, tyre, decal, car and weapons.
          SetIntialData();

        }
        // This check sits outside the first-run block, so it runs on every Awake. DEFAULT_PATH is
        // not seeded above, so it reads 0 on a fresh install and the default track is kept once.
        // The flag is set before Track_Managers is called, so a throw from that call is not
        // retried on the next launch.
        if (GetDefaultPath() == 0)
        {
            SetDefaultPath(1);
            Track_Managers.KeepDefaultTrack(Constant.PD_TRACK[0]);
        }
    }

    /// <summary>
    /// Grants the starter content on top of DBLogic's defaults. On-road hurdles 1 to 3 get lock 1
    /// and 2 available, off-road hurdles 1 to 3 get lock 1 and 1 available, tyre 0 and decal 0 get
    /// 2, car 0 gets lock 2, and weapons 0 to 4 get lock 1. It is called from the end of DBLogic's
    /// first-run block.
    /// </summary>
    void SetIntialData()
    {

        string key = string.Empty;
        string value = string.Empty;
        string lockKey = string.Empty;
        string countKeyUse = string.Empty;
        string countKeyAvil = string.Empty;


        /* OnRoad Hurdle Setting */



        for (int i = 1; i <= 3; i++)
        {

            key = ON_ROAD_CURRENT + i;
            value = ON_ROAD_UPGRADE + i;
            lockKey = ON_ROAD_LOCK + i;
            countKeyUse = ON_ROAD_COUNT_USE + i;
            countKeyAvil = ON_ROAD_COUNT_AVIL + i;

            //sold
            PlayerPrefs.SetInt(lockKey, 1);
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetInt(value, 1);
            PlayerPrefs.SetInt(countKeyUse, 0);
            PlayerPrefs.SetInt(countKeyAvil, 2);

        }


        /* off Road Hurdle Setting */



        for (int i = 1; i <= 3; i++)
        {

            key = OFF_ROAD_CURRENT + i;
            value = OFF_ROAD_UPGRADE + i;
            lockKey = OFF_ROAD_LOCK + i;
            countKeyUse = OFF_ROAD_COUNT_USE + i;
            countKeyAvil = OFF_ROAD_COUNT_AVIL + i;

            //sold
            PlayerPrefs.SetInt(lockKey, 1);
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetInt(value, 1);
            PlayerPrefs.SetInt(countKeyUse, 0);
            PlayerPrefs.SetInt(countKeyAvil, 1);

        }



        // These literals spell the same keys as TYRE_UPGRADE + 0, DECAL_UPGRADE + 0, USER_DECAL +
        // 0 and CAR_LOCK + 0, so renaming one of those prefixes means editing the matching literal
        // too.
        string TyreKey = "TYRE_UPGRADE_0";


        PlayerPrefs.SetInt(TyreKey, 2);



        string decalKey = "DECAL_UPGRDE_0";


        PlayerPrefs.SetInt(decalKey, 2);



        string userTyreKey = "USER_TYRE0";
        string userDecalKey = "USER_DECAL_0";


        PlayerPrefs.SetInt(userTyreKey, 0);
        PlayerPrefs.SetInt(userDecalKey, 0);

        string carKey = "CAR_LOCK0";

        PlayerPrefs.SetInt(carKey, 2);



        string weaponLockKey = string.Empty;
        string weaponCurrentKey = string.Empty;
        string weaponUpgradeKey = string.Empty;


        /* Weapons Upgrade Setting */


        for (int i = 0; i < 5; i++)
        {

            // Only weapons 0 to 4 change here; current and upgrade were already 1 from DBLogic,
            // and their use counts stay at the seeded 0.
            weaponLockKey = WEAPONS_LOCK + i;
            weaponCurrentKey = WEAPONS_CURRENT + i;
            weaponUpgradeKey = WEAPONS_UPGRADE + i;
            //sold
            PlayerPrefs.SetInt(weaponLockKey, 1);
            PlayerPrefs.SetInt(weaponCurrentKey, 1);
            PlayerPrefs.SetInt(weaponUpgradeKey, 1);

        }



    }


    /// <summary>
    /// Writes an all-unlocked state. Hurdles get lock 1, upgrade 3 and 3 available, and each car
    /// stat's UPGRADE is raised to its MAX. Every track, tyre and decal is set to 1, all eight cars
    /// get lock 2, all ten weapons get lock 1 and upgrade 3, and coins are set to 10000000.
    /// </summary>
    void SetIntialUnlock()
    {
        string key = string.Empty;
        string value = string.Empty;
        string lockKey = string.Empty;
        string countKeyUse = string.Empty;
        string countKeyAvil = string.Empty;


        /* OnRoad Hurdle Setting */



        for (int i = 1; i <= 5; i++)
        {

            // Only on-road indices 1 to 5 are covered, so hurdles 6 and 7 keep whatever values
            // they already had.
            key = ON_ROAD_CURRENT + i;
            value = ON_ROAD_UPGRADE + i;
            lockKey = ON_ROAD_LOCK + i;
            countKeyUse = ON_ROAD_COUNT_USE + i;
            countKeyAvil = ON_ROAD_COUNT_AVIL + i;

            //sold
            PlayerPrefs.SetInt(lockKey, 1);
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetInt(value, 3);
            PlayerPrefs.SetInt(countKeyUse, 0);
            PlayerPrefs.SetInt(countKeyAvil, 3);

        }


        /* off Road Hurdle Setting */



        for (int i = 1; i <= HURDLE_OFF_ROAD_MAX; i++)
        {

            key = OFF_ROAD_CURRENT + i;
            value = OFF_ROAD_UPGRADE + i;
            lockKey = OFF_ROAD_LOCK + i;
            countKeyUse = OFF_ROAD_COUNT_USE + i;
            countKeyAvil = OFF_ROAD_COUNT_AVIL + i;

            //sold
            PlayerPrefs.SetInt(lockKey, 1);
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetInt(value, 3);
            PlayerPrefs.SetInt(countKeyUse, 0);
            PlayerPrefs.SetInt(countKeyAvil, 3);

        }



        //Car

        for (int i = 0; i < 8; i++)
        {
            key = CAR_SPD_CURRENT + i;
            value = CAR_SPD_UPGRADE + i;

            lockKey = CAR_SPD_MAX + i;

            string key1 = CAR_ACC_CURRENT + i;
            string value1 = CAR_ACC_UPGRADE + i;

            string lockKey1 = CAR_ACC_MAX + i;

            string key2 = CAR_DUR_CURRENT + i;
            string value2 = CAR_DUR_UPGRADE + i;

            string lockKey2 = CAR_DUR_MAX + i;

            string key3 = CAR_CTRL_CURRENT + i;
            string value3 = CAR_CTRL_UPGRADE + i;

            string lockKey3 = CAR_CTRL_MAX + i;

            // Unlike DBLogic, this sets UPGRADE to the MAX value while CURRENT stays at the
            // minimum, so for each stat UPGRADE equals MAX afterwards.
            PlayerPrefs.SetInt(key, Constant.CAR_UPGRADE_SPEED_MIN[i]);
            PlayerPrefs.SetInt(value, Constant.CAR_UPGRADE_SPEED_MAX[i]);
            PlayerPrefs.SetInt(lockKey, Constant.CAR_UPGRADE_SPEED_MAX[i]);

            PlayerPrefs.SetInt(key1, Constant.CAR_UPGRADE_ACC_MIN[i]);
            PlayerPrefs.SetInt(value1, Constant.CAR_UPGRADE_ACC_MAX[i]);
            PlayerPrefs.SetInt(lockKey1, Constant.CAR_UPGRADE_ACC_MAX[i]);

            PlayerPrefs.SetInt(key2, Constant.CAR_UPGRADE_DUR_MIN[i]);
            PlayerPrefs.SetInt(value2, Constant.CAR_UPGRADE_DUR_MAX[i]);
            PlayerPrefs.SetInt(lockKey2, Constant.CAR_UPGRADE_DUR_MAX[i]);

            PlayerPrefs.SetInt(key3, Constant.CAR_UPGRADE_CONTROL_MIN[i]);
            PlayerPrefs.SetInt(value3, Constant.CAR_UPGRADE_CONTROL_MAX[i]);
            PlayerPrefs.SetInt(lockKey3, Constant.CAR_UPGRADE_CONTROL_MAX[i]);

        }

        


        string trackKey = string.Empty;


        // All 15 tracks get 1 here, where DBLogic gave 1 only to tracks 0 to 2.
        for (int i = 0; i < 15; i++)
        {

            trackKey = PRE_TRACK + i;
            PlayerPrefs.SetInt(trackKey, 1);
        }


        // Tyres 0 to 19 and decals 0 to 9 are set to 1 here, which also replaces the value 2 that
        // SetIntialData gave to slot 0.
        for (int i = 0; i < 20; i++)
        {

            string TyreKey = TYRE_UPGRADE + i.ToString();

            PlayerPrefs.SetInt(TyreKey, 1);
        }


        for (int i = 0; i < HURDLE_OFF_ROAD_MAX; i++)
        {

            string decalKey = DECAL_UPGRADE + i.ToString();


            PlayerPrefs.SetInt(decalKey, 1);
        }

        string userTyreKey = "USER_TYRE0";
        string userDecalKey = "USER_DECAL_0";


        PlayerPrefs.SetInt(userTyreKey, 0);
        PlayerPrefs.SetInt(userDecalKey, 0);






        string carKey = string.Empty;


        // Every car gets lock 2, so GetLastUnLockCar returns 7 afterwards.
        for (int i = 0; i < 8; i++)
        {
            carKey = CAR_LOCK + i;

            PlayerPrefs.SetInt(carKey, 2);
        }


       
        string weaponLockKey = string.Empty;
        string weaponCurrentKey = string.Empty;
        string weaponUpgradeKey = string.Empty;


        /* Weapons Upgrade Setting */


        for (int i = 0; i < HURDLE_OFF_ROAD_MAX; i++)
        {

            // All ten weapons get lock 1, current 1 and upgrade 3; their use counts are left as
            // they were.
            weaponLockKey = WEAPONS_LOCK + i;
            weaponCurrentKey = WEAPONS_CURRENT + i;
            weaponUpgradeKey = WEAPONS_UPGRADE + i;
            //sold
            PlayerPrefs.SetInt(weaponLockKey, 1);
            PlayerPrefs.SetInt(weaponCurrentKey, 1);
            PlayerPrefs.SetInt(weaponUpgradeKey, 3);

        }

        // The coin balance is overwritten, not added to.
        PlayerPrefs.SetInt(COIN, 10000000);


    }


    /// <summary>
    /// Compares the current trophy count with the stored best and raises HIGH_TROHY only when the
    /// count is strictly higher. For example, with a best of 40, 45 trophies stores 45 but 40
    /// trophies leaves it. SetTrophy calls this after every write.
    /// </summary>
    public static void SetHighTrophy()
    {

        int trophy = GetTrophy();


        if (trophy > GetHighTrophy())
        {
            PlayerPrefs.SetInt(HIGH_TROHY, trophy);

        }

    }

    public static int GetHighTrophy()
    {

        return PlayerPrefs.GetInt(HIGH_TROHY);

    }

    /// <summary>
    /// Read-increment-write counter: each call adds exactly one to TOTAL_WON, so it is called once
    /// per event rather than given a total.
    /// </summary>
    public static void SetTotalWon()
    {

        int value = GetTotalWon();

        value++;

        PlayerPrefs.SetInt(TOTAL_WON, value);

    }
    public static int GetTotalWon()
    {

        return PlayerPrefs.GetInt(TOTAL_WON);


    }

    /// <summary>
    /// Same one-step counter as SetTotalWon, stored under TOTAL_LOSS.
    /// </summary>
    public static void SetTotalLost()
    {

        int value = GetTotalLost();

        value++;


        PlayerPrefs.SetInt(TOTAL_LOSS, value);

    }

    public static int GetTotalLost()
    {

        return PlayerPrefs.GetInt(TOTAL_LOSS);


    }


    /// <summary>
    /// Adds one kill, then posts achievement 11 if the total has reached 100 and GOAL_11 is still
    /// 0. This method does not set GOAL_11 itself, so the post repeats on each later call until
    /// GOAL_11 becomes nonzero. LeaderBoard.instance must exist whenever that condition holds.
    /// </summary>
    public static void SetTotalKill()
    {

        int value = GetTotalKill();

        value++;

        PlayerPrefs.SetInt(TOTAL_KILL, value);

        int killGoal = GetGoal(11);

        // With 99 stored kills, a call stores 100 and, with GOAL_11 at 0, posts; with 98 stored,
        // it stores 99 and does not post.
        if ((killGoal == 0)&&(value >=100))
        {
            LeaderBoard.instance.PostAchievement(11);
        }

    }

    public static int GetTotalKill()
    {

        return PlayerPrefs.GetInt(TOTAL_KILL);


    }


    /// <summary>
    /// Keeps only the largest value: with 12.5 stored, 10 leaves it and 15 replaces it. Because the
    /// seeded value is 0, zero or negative inputs are never stored.
    /// </summary>
    public static void SetCrtTrackLength(float value)
    {
        float longest = GetCrtTrackLength();
        if (value > longest)
        {
           
            PlayerPrefs.SetFloat(CRT_TRACK_LENGTH,value);

        }
    }

    public static float GetCrtTrackLength()
    {

        return PlayerPrefs.GetFloat(CRT_TRACK_LENGTH);

    }

    /// <summary>
    /// Same keep-the-maximum rule as SetCrtTrackLength, under GREEN_LONG; the water, desert, lava
    /// and moon setters below repeat it for their own keys.
    /// </summary>
    public static void SetGreenLength(float value)
    {
        float longest = GetGreenLength();
        if (value > longest)
        {

            PlayerPrefs.SetFloat(GREEN_LONG, value);

        }
    }

    public static float GetGreenLength()
    {

        return PlayerPrefs.GetFloat(GREEN_LONG);

    }

    public static void SetWaterLength(float value)
    {
        float longest = GetWaterLength();
        if (value > longest)
        {

            PlayerPrefs.SetFloat(WATER_LONG, value);

        }
    }

    public static float GetWaterLength()
    {

        return PlayerPrefs.GetFloat(WATER_LONG);

    }

    public static void SetDesertLength(float value)
    {
        float longest = GetDesertLength();
        if (value > longest)
        {

            PlayerPrefs.SetFloat(DESERT_LONG, value);

        }
    }

    public static float GetDesertLength()
    {

        return PlayerPrefs.GetFloat(DESERT_LONG);

    }

    public static void SetLavaLength(float value)
    {
        float longest = GetLavaLength();
        if (value > longest)
        {

            PlayerPrefs.SetFloat(LAVA_LONG, value);

        }
    }

    public static float GetLavaLength()
    {

        return PlayerPrefs.GetFloat(LAVA_LONG);

    }

    public static void SetMoonLength(float value)
    {
        float longest = GetMoonLength();
        if (value > longest)
        {

            PlayerPrefs.SetFloat(MOON_LONG, value);

        }
    }

    public static float GetMoonLength()
    {

        return PlayerPrefs.GetFloat(MOON_LONG);

    }


    /// <summary>
    /// Keeps the maximum like the length setters; SetTrackRank also passes every rank it stores
    /// through here.
    /// </summary>
    public static void SetHighAttack( float value)
    {
        float highest = GetHighAttack();
        if (value > highest)
        {
            PlayerPrefs.SetFloat(HIGH_ATTACK, value);
 
        }
    }

    public static float GetHighAttack()
    {

        return PlayerPrefs.GetFloat(HIGH_ATTACK);

    }

    /// <summary>
    /// Adds one to PERFACT_RUN per call, like the win and loss counters.
    /// </summary>
    public static void SetPerfactRun()
    {

        int value = GetPerfactRun();
        value++;

        PlayerPrefs.SetInt(PERFACT_RUN, value);

    }
    public static int GetPerfactRun()
    {

        return PlayerPrefs.GetInt(PERFACT_RUN);


    }

    /// <summary>
    /// Overwrites XP directly; no range or level check happens here.
    /// </summary>
    public static void SetGameXP(int value)
    {

        PlayerPrefs.SetInt(GAME_XP, value);

    }
    public static int GetGameXP()
    {

        return PlayerPrefs.GetInt(GAME_XP);


    }

    public static void SetGamePoint(int value)
    {

        PlayerPrefs.SetInt(GAME_POINT, value);

    }
    public static int GetGamePoint()
    {

        return PlayerPrefs.GetInt(GAME_POINT);


    }


    public static void SetGameLavel(int value)
    {

        PlayerPrefs.SetInt(GAME_LEVEL, value);

    }
    public static int GetGameLavel()
    {

        return PlayerPrefs.GetInt(GAME_LEVEL);


    }

    /// <summary>
    /// The gem and coin setters overwrite the balance with the given value, so earning or spending
    /// must be computed from the matching getter before calling them.
    /// </summary>
    public static void SetGem(int value)
    {

        PlayerPrefs.SetInt(GEM, value);

    }
    public static int GetGem()
    {

        return PlayerPrefs.GetInt(GEM);

    }

    public static void SetCoin(int value)
    {

        PlayerPrefs.SetInt(COIN, value);

    }
    public static int GetCoin()
    {

        return PlayerPrefs.GetInt(COIN);

    }


    /// <summary>
    /// Negative values are clamped to 0 before storing, so -5 stores 0. Only the assignment is
    /// under the if; the write and the SetHighTrophy check run for every value.
    /// </summary>
    public static void SetTrophy(int value)
    {

        if (value < 0)
            value = 0;
            PlayerPrefs.SetInt(TROPHY, value);

        SetHighTrophy();


    }
    public static int GetTrophy()
    {

        return PlayerPrefs.GetInt(TROPHY);

    }


    /// <summary>
    /// Marks goal number key as done by writing 1, using the same 1-based numbering DBLogic clears.
    /// GetGoal returns 0 for an unmarked or unknown goal.
    /// </summary>
    public static void SetGoal(int key)
    {

        string goalKey = GOAL + key;

        PlayerPrefs.SetInt(goalKey, 1);

    }
    public static int GetGoal(int key)
    {


        string goalKey = GOAL + key;
        return PlayerPrefs.GetInt(goalKey);
    }


    public static void SetArena(int value)
    {

        PlayerPrefs.SetInt(ARENA, value);

    }

    public static int GetArena()
    {

        return PlayerPrefs.GetInt(ARENA);


    }


    /// <summary>
    /// Stores the latest rank and also offers it to SetHighAttack, so HIGH_ATTACK ends up as the
    /// largest rank ever passed in. For example, ranks 3 then 2 leave TRACK_RANK at 2 and
    /// HIGH_ATTACK at 3.
    /// </summary>
    public static void SetTrackRank(float value)
    {

        PlayerPrefs.SetFloat(TRACK_RANK, value);

        SetHighAttack(value);

    }

    public static float GetTrackRank()
    {

        return PlayerPrefs.GetFloat(TRACK_RANK);

    }


    /// <summary>
    /// Walks cars 0 to 7 and returns the index of the last car in the unbroken run whose lock value
    /// is above 0, stopping at the first car at 0 or below. With locks 2, 1, 0, 2 it returns 1;
    /// with every car above 0 it returns 7. If car 0 itself is 0, it also returns 0, so that result
    /// alone does not show whether car 0 is unlocked.
    /// </summary>
    public static int GetLastUnLockCar()
    {

        int lastCar = 0;

        for (int i = 0; i < 8; i++)
        {

            int Lock = GetCarLock(i);

            if (Lock > 0)
            {

                lastCar = i;
            }
            else
            {

                return lastCar;
            }

        }

        return lastCar;


    }


    //Game Info


    public static void SetUserCar(int value)
    {

        PlayerPrefs.SetInt(USER_CAR, value);

    }

    public static int GetUserCar()
    {

        return PlayerPrefs.GetInt(USER_CAR);


    }


    /// <summary>
    /// The decal choice is stored per car under USER_DECAL_ plus the car index, while the tyre
    /// choice below uses one key for all cars.
    /// </summary>
    public static void SetUserDecal(int car, int value)
    {

        string key = USER_DECAL + car;

        PlayerPrefs.SetInt(key, value);

    }

    public static int GetUserDecal(int car)
    {

        string key = USER_DECAL + car;
        return PlayerPrefs.GetInt(key);


    }



    public static void SetUserTyre(int value)
    {

        PlayerPrefs.SetInt(USER_TYRE, value);

    }

    public static int GetUserTyre()
    {

        return PlayerPrefs.GetInt(USER_TYRE);


    }






    // CAr Lock

    public static void SetCarLock(int car, int value)
    {

        // Lock values are stored as given. GetLastUnLockCar counts any value above 0 as unlocked,
        // and the seeding code writes 0 and 2.
        string key = CAR_LOCK + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarLock(int car)
    {

        string key = CAR_LOCK + car;
        return PlayerPrefs.GetInt(key);


    }


    // Car Controller
    public static void SetCarSpeedCurrent(int car, int value)
    {

        // Car stat accessors build the key from the prefix and a car index from 0 to 7. The MAX
        // keys have getters only and are written just by DBLogic and SetIntialUnlock, and these
        // setters do not limit CURRENT or UPGRADE to MAX.
        string key = CAR_SPD_CURRENT + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarSpeedCurrent(int car)
    {

        string key = CAR_SPD_CURRENT + car;
        return PlayerPrefs.GetInt(key);


    }

    public static void SetCarSpeedUpgrade(int car, int value)
    {

        string key = CAR_SPD_UPGRADE + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarSpeedUpgrade(int car)
    {

        string key = CAR_SPD_UPGRADE + car;

        return PlayerPrefs.GetInt(key);


    }

    /// <summary>
    /// Reads the ceiling written at first run from Constant.CAR_UPGRADE_SPEED_MAX; an index outside
    /// 0 to 7 returns 0.
    /// </summary>
    public static int GetCarSpeedMax(int car)
    {

        string key = CAR_SPD_MAX + car;
        return PlayerPrefs.GetInt(key);


    }



    // Car Durablity
    public static void SetCarDurCurrent(int car, int value)
    {

        string key = CAR_DUR_CURRENT + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarDurCurrent(int car)
    {

        string key = CAR_DUR_CURRENT + car;
        return PlayerPrefs.GetInt(key);


    }

    public static void SetCarDurUpgrade(int car, int value)
    {

        string key = CAR_DUR_UPGRADE + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarDurUpgrade(int car)
    {

        string key = CAR_DUR_UPGRADE + car;

        return PlayerPrefs.GetInt(key);


    }

    public static int GetCarDurMax(int car)
    {

        string key = CAR_DUR_MAX + car;
        return PlayerPrefs.GetInt(key);


    }

    // Car Acceltration
    public static void SetCarAccCurrent(int car, int value)
    {

        string key = CAR_ACC_CURRENT + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarAccCurrent(int car)
    {

        string key = CAR_ACC_CURRENT + car;
        return PlayerPrefs.GetInt(key);


    }

    public static void SetCarAccUpgrade(int car, int value)
    {

        string key = CAR_ACC_UPGRADE + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarAccUpgrade(int car)
    {

        string key = CAR_ACC_UPGRADE + car;

        return PlayerPrefs.GetInt(key);


    }

    public static int GetCarAccMax(int car)
    {

        string key = CAR_ACC_MAX + car;
        return PlayerPrefs.GetInt(key);


    }

    // Car Handling
    public static void SetCarControlCurrent(int car, int value)
    {

        string key = CAR_CTRL_CURRENT + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarControlCurrent(int car)
    {

        string key = CAR_CTRL_CURRENT + car;
        return PlayerPrefs.GetInt(key);


    }

    public static void SetCarControlUpgrade(int car, int value)
    {

        string key = CAR_CTRL_UPGRADE + car;

        PlayerPrefs.SetInt(key, value);

    }
    public static int GetCarControlUpgrade(int car)
    {

        string key = CAR_CTRL_UPGRADE + car;

        return PlayerPrefs.GetInt(key);


    }

    public static int GetCarControlMax(int car)
    {

        string key = CAR_CTRL_MAX + car;
        return PlayerPrefs.GetInt(key);


    }





    public static void SetLapOption(int value)
    {

        PlayerPrefs.SetInt(LAP_OPTION, value);

    }

    public static int GetLapOption()
    {

        return PlayerPrefs.GetInt(LAP_OPTION);


    }

    public static void SetLap(int value)
    {

        PlayerPrefs.SetInt(LAP_COUNT, value);

    }
    /// <summary>
    /// A stored value of 0 or less is reported as 1, so a missing LAP_COUNT key still yields one
    /// lap. For example, a stored -2 returns 1 and a stored 3 returns 3; the stored value itself is
    /// not corrected.
    /// </summary>
    public static int GetLap()
    {

        int count = PlayerPrefs.GetInt(LAP_COUNT);

        if (count <= 0)
        {
            count = 1;

        }

        return count;


    }

    public static void SetControlOption(int value)
    {

        PlayerPrefs.SetInt(CONTROL_OPTION, value);

    }

    public static int GetControlOption()
    {

        return PlayerPrefs.GetInt(CONTROL_OPTION);


    }


    public static void SetControlAuto(int value)
    {

        PlayerPrefs.SetInt(CONTROL_AUTO, value);

    }

    public static int GetControlAuto()
    {

        return PlayerPrefs.GetInt(CONTROL_AUTO);


    }

    public static void SetControlCamera(int value)
    {

        PlayerPrefs.SetInt(CONTROL_CAMERA, value);

    }



    public static int GetControlCamera()
    {

        return PlayerPrefs.GetInt(CONTROL_CAMERA);

    }

    //Audio

    public static void SetSound( float value)
    {


        // Applies the value to AudioListener.volume, the global listener volume, immediately as
        // well as saving it; SetMusic below only saves its value.
        AudioListener.volume = value;
        PlayerPrefs.SetFloat(SOUND, value);

    }


    public static float GetSound()
    {

        return PlayerPrefs.GetFloat(SOUND);

    }

    public static void SetMusic(float value)
    {

        PlayerPrefs.SetFloat(MUSIC, value);

    }

    public static float GetMusic()
    {

        return PlayerPrefs.GetFloat(MUSIC);

    }
    public static void SetSteer(float value)
    {

        PlayerPrefs.SetFloat(STEER, value);

    }

    public static float GetSteer()
    {

        return PlayerPrefs.GetFloat(STEER);

    }

    public static string GetPlayerName()
    {


        return (PlayerPrefs.GetString(PLAYER_NAME));

    }

    public static void SetPlayerName( string name)
    {

        PlayerPrefs.SetString(PLAYER_NAME, name);

    }



    //OnRoad Hurdle

    public static int GetOnRoadHurdleLock(int index)
    {

        // On-road hurdle accessors take the 1-based index used at seeding, so index 1 reads
        // ON_ROAD_LOCK_1; index 0 or any index above 7 reads a key that is never seeded and
        // returns 0.
        string k = ON_ROAD_LOCK + index;
        return PlayerPrefs.GetInt(k);


    }

    public static void SetOnRoadHurdleLock(int index, int value)
    {

        string k = ON_ROAD_LOCK + index;
        PlayerPrefs.SetInt(k, value);

    }



    public static int GetOnRoadHurdleUpgrade(int index)
    {

        string k = ON_ROAD_UPGRADE + index;
        return PlayerPrefs.GetInt(k);

    }

    public static void SetOnRoadHurdleUpgrade(int index, int value)
    {

        string k = ON_ROAD_UPGRADE + index;
        PlayerPrefs.SetInt(k, value);

    }

    public static int GetOnRoadHurdleCurrent(int index)
    {

        string k = ON_ROAD_CURRENT + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetOnRoadHurdleCurrent(int index, int value)
    {

        string k = ON_ROAD_CURRENT + index;

        PlayerPrefs.SetInt(k, value);

    }


    public static int GetOnRoadHurdleCountUse(int index)
    {

        string k = ON_ROAD_COUNT_USE + index;

        return PlayerPrefs.GetInt(k);

    }

    /// <summary>
    /// ClearOnOffRoadHurdleCountUse resets these use counts to 0 for every hurdle, while the
    /// available counts are left alone.
    /// </summary>
    public static void SetOnRoadHurdleCountUse(int index, int value)
    {

        string k = ON_ROAD_COUNT_USE + index;

        PlayerPrefs.SetInt(k, value);

    }

    public static int GetOnRoadHurdleCountAvil(int index)
    {

        string k = ON_ROAD_COUNT_AVIL + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetOnRoadHurdleCountAvil(int index, int value)
    {

        string k = ON_ROAD_COUNT_AVIL + index;
        PlayerPrefs.SetInt(k, value);

    }




    //Offroad Hurdle

    public static int GetOffRoadHurdleLock(int index)
    {

        // Off-road accessors follow the same 1-based scheme and are seeded for indices 1 to 10.
        string k = OFF_ROAD_LOCK + index;
        return PlayerPrefs.GetInt(k);


    }

    public static void SetOffRoadHurdleLock(int index, int value)
    {

        string k = OFF_ROAD_LOCK + index;
        PlayerPrefs.SetInt(k, value);

    }



    public static int GetOffRoadHurdleUpgrade(int index)
    {

        string k = OFF_ROAD_UPGRADE + index;
        return PlayerPrefs.GetInt(k);

    }

    public static void SetOffRoadHurdleUpgrade(int index, int value)
    {

        string k = OFF_ROAD_UPGRADE + index;
        PlayerPrefs.SetInt(k, value);

    }

    public static int GetOffRoadHurdleCurrent(int index)
    {

        string k = OFF_ROAD_CURRENT + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetOffRoadHurdleCurrent(int index, int value)
    {


        string k = OFF_ROAD_CURRENT + index;

        PlayerPrefs.SetInt(k, value);

    }


    public static int GetOffRoadHurdleCountUse(int index)
    {

        string k = OFF_ROAD_COUNT_USE + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetOffRoadHurdleCountUse(int index, int value)
    {

        string k = OFF_ROAD_COUNT_USE + index;

        PlayerPrefs.SetInt(k, value);

    }

    public static int GetOffRoadHurdleCountAvil(int index)
    {

        string k = OFF_ROAD_COUNT_AVIL + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetOffRoadHurdleCountAvil(int index, int value)
    {

        string k = OFF_ROAD_COUNT_AVIL + index;
        PlayerPrefs.SetInt(k, value);

    }



    /* Tyre And Decal Upgrade */


    public static int GetTyreLock(int index)
    {

        // The tyre and decal lock accessors read and write the TYRE_UPGRADE_ and DECAL_UPGRDE_
        // keys; seeding covers tyres 0 to 19 and decals 0 to 9.
        string k = TYRE_UPGRADE + index;
        return PlayerPrefs.GetInt(k);


    }

    public static void SetTyreLock(int index, int value)
    {

        string k = TYRE_UPGRADE + index;
        PlayerPrefs.SetInt(k, value);

    }


    public static int GetDecalLock(int index)
    {

        string k = DECAL_UPGRADE + index;
        return PlayerPrefs.GetInt(k);


    }

    public static void SetDecalLock(int index, int value)
    {

        string k = DECAL_UPGRADE + index;
        PlayerPrefs.SetInt(k, value);

    }


    //Weapons 

    public static int GetWeaponsUse(int index)
    {

        string k = WEAPONS_USE + index;
        return PlayerPrefs.GetInt(k);


    }

    /// <summary>
    /// Takes no value: each call reads the current use count and stores it plus one, so 4 becomes
    /// 5.
    /// </summary>
    public static void SetWeaponsUse(int index)
    {

        string k = WEAPONS_USE + index;
        int count = GetWeaponsUse(index);
        count++;
        PlayerPrefs.SetInt(k, count);

    }

    public static int GetWeaponsLock(int index)
    {

        string k = WEAPONS_LOCK + index;
        return PlayerPrefs.GetInt(k);


    }

    public static void SetWeaponsLock(int index, int value)
    {

        string k = WEAPONS_LOCK + index;
        PlayerPrefs.SetInt(k, value);

    }



    public static int GetWeaponsUpgrade(int index)
    {

        string k = WEAPONS_UPGRADE + index;
        return PlayerPrefs.GetInt(k);

    }

    public static void SetWeaponsUpgrade(int index, int value)
    {

        string k = WEAPONS_UPGRADE + index;
        PlayerPrefs.SetInt(k, value);

    }

    public static int GetWeaponsCurrent(int index)
    {

        string k = WEAPONS_CURRENT + index;

        return PlayerPrefs.GetInt(k);

    }

    public static void SetWeaponsCurrent(int index, int value)
    {

        string k = WEAPONS_CURRENT + index;

        PlayerPrefs.SetInt(k, value);

    }


    public static void SetPathDraw(int value)
    {

        PlayerPrefs.SetInt(DRAW_PATH, value);

    }


    public static int GetPathDraw()
    {

        return PlayerPrefs.GetInt(DRAW_PATH);

    }


    /// <summary>
    /// DEFAULT_PATH is the once-only flag DBLogic tests on every Awake; setting it back to 0 makes
    /// the next Awake keep the default track again.
    /// </summary>
    public static void SetDefaultPath(int value)
    {

        PlayerPrefs.SetInt(DEFAULT_PATH, value);

    }


    public static int GetDefaultPath()
    {

        return PlayerPrefs.GetInt(DEFAULT_PATH);

    }


    //Clear Hurdle Count

    public static void ClearOnOffRoadHurdleCountUse()
    {

        // Zeroes the use counts over the same ranges DBLogic seeds, on-road 1 to 7 and off-road 1
        // to 10, and leaves lock, current, upgrade and available values unchanged.
        string countKeyUse = string.Empty;


        /* OnRoad Hurdle Setting */
        for (int i = 1; i <= HURDLE_ON_ROAD_MAX; i++)
        {


            countKeyUse = ON_ROAD_COUNT_USE + i;

            //sold

            PlayerPrefs.SetInt(countKeyUse, 0);

        }


        /* off Road Hurdle Setting */



        for (int i = 1; i <= HURDLE_OFF_ROAD_MAX; i++)
        {


            countKeyUse = OFF_ROAD_COUNT_USE + i;

            //sold

            PlayerPrefs.SetInt(countKeyUse, 0);

        }
    }


    /// <summary>
    /// Deletes each file directly in Application.persistentDataPath whose name contains json
    /// anywhere, not only as an extension. The match is case-sensitive, and GetFiles without a
    /// search option does not look into subfolders.
    /// </summary>
    void DeleteFile()
    {

        string path = Application.persistentDataPath;


        DirectoryInfo dir = new DirectoryInfo(path);

        FileInfo[] info = dir.GetFiles();

        for (int i = 0; i < info.Length; i++)
        {

            if (info[i].Name.Contains("json"))
            {
                File.Delete(path + "/" + info[i].Name);
            }

        }

    }

    /// <summary>
    /// Pre Track Setting
    /// </summary>

    public static void SetTrackLock(int id, int value)
    {

        // Track entries use ids 0 to 14; DBLogic gives 1 to ids 0 to 2, and SetIntialUnlock gives
        // 1 to all of them.
        string key = PRE_TRACK + id;

        PlayerPrefs.SetInt(key, value);

    }

    public static int GetTrackLock(int id)
    {

        string key = PRE_TRACK+ id;

        return PlayerPrefs.GetInt(key);

    }


    /// <summary>
    /// Help flags use indices 0 to 9 as seeded by DBLogic; any other index reads 0 until it is set.
    /// </summary>
    public static void SetHelp(int index, int value)
    {

        string key = HELP + index;

        PlayerPrefs.SetInt(key, value);

    }

   


    public static int GetHelp(int index)
    {

        string key = HELP + index;
      
        return PlayerPrefs.GetInt(key);

    }


}
