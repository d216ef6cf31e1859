/*
 * Checks the stored trophy count against Constant.TROPHY_NEED for the current arena, then moves
 * the player up one arena, down one arena, or leaves them where they are. In game mode 1 a move
 * saves the new arena and opens one of three screens. The unlock screen opens on a promotion whose
 * three tracks were all still locked. The plain promotion screen opens on any other promotion, and
 * the demotion screen opens on a drop. After 1.5 seconds the shown screen's button becomes
 * tappable and FLAG_INPUT is set. With no move, or in any other mode, BtnTelePortCross runs at
 * once and routes on Constant.IS_NAVIGATION to a scene load or back home.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PortManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points to the most recently awoken PortManager.
    /// </summary>
    public static PortManager instance;
    /// <summary>
    /// The PR group is the unlock screen, opened by ShowTelePortScreen when a promotion also
    /// unlocks the new arena's tracks.
    /// </summary>
    public GameObject iconArenaPR;
    public GameObject tempScreenPR;
    public GameObject tempPopupPR;
    public Text textTrophyPR;
    /// <summary>
    /// The Pt group is the plain promotion screen, opened when the new arena's tracks were already
    /// unlocked.
    /// </summary>
    public GameObject iconArenaPt;
    public GameObject tempScreenPt;
    public GameObject tempPopupPt;
    public Text textTrophyPt;
    /// <summary>
    /// The Dt group is the demotion screen, opened by ShowDePortScreen.
    /// </summary>
    public GameObject iconArenaDt;
    public GameObject tempScreenDt;
    public GameObject tempPopupDt;
    public Text textTrophyDt;
    /// <summary>
    /// Three track images; UnLockTrack fills elements 0 to 2.
    /// </summary>
    public GameObject[] tempTrack;
    /// <summary>
    /// spriteArena and spriteBg are indexed by arena number, so each needs an entry for every arena
    /// from 0 to 4.
    /// </summary>
    public Sprite[] spriteArena;
    /// <summary>
    /// Three sprites per arena: arena n uses entries 3n to 3n+2, so arenas 0 to 4 need 15 entries.
    /// </summary>
    public Sprite[] spriteTrack;
    public Sprite[] spriteBg;
    /// <summary>
    /// Result codes for TelePortLogic; 0 means no arena change.
    /// </summary>
    const int PORT_NEXT = 1;
    const int PORT_BACK = 2;
    /// <summary>
    /// The trophy threshold shown as "N+" on whichever screen opens.
    /// </summary>
    int TROPHY;
    /// <summary>
    /// True from Awake until BtnTelePortCross clears it.
    /// </summary>
    internal bool FLAG_TELE_PORT;
    /// <summary>
    /// Set only when no screen is shown; it makes case 4 of BtnTelePortCross delay BackToHome by
    /// 0.1 s.
    /// </summary>
    internal bool HOME_FLAG;
    /// <summary>
    /// Set to true once the shown screen's button becomes tappable.
    /// </summary>
    internal bool FLAG_INPUT;
    void Awake()
    {
        instance = this;
        FLAG_TELE_PORT = true;
        HOME_FLAG = false;
        FLAG_INPUT = false;
        // Runs before any other method, so LeaderBoard.instance must already exist whenever a
        // promotion can post an achievement.
        TelePortLogic();
    }
    internal void ShowTelePortScreen()
    {
        textTrophyPR.text = TROPHY + "+";
        // Called after UserRecord.SetArena, so the track images and badges show the arena just
        // reached.
        UnLockTrack();
        tempScreenPR.SetActive(true);
        tempPopupPR.GetComponent<Animator>().enabled = true;
        // Invoke uses the method name as a string, so renaming TapToContinuePR silently stops the
        // delayed enable.
        Invoke("TapToContinuePR", 1.5f);
    }

    void TapToContinuePR()
    {
        tempScreenPR.GetComponent<Button>().interactable = true;
        FLAG_INPUT = true;
    }
    void UnLockTrack()
    {

        // Arena n shows spriteTrack[3n], [3n+1] and [3n+2]; for arena 2 that is 6, 7 and 8. An
        // arena outside 0 to 4 leaves the images unchanged.
        switch (UserRecord.GetArena())
        {
            case 0:
                tempTrack[0].GetComponent<Image>().sprite = spriteTrack[0];
                tempTrack[1].GetComponent<Image>().sprite = spriteTrack[1];
                tempTrack[2].GetComponent<Image>().sprite = spriteTrack[2];
                break;
            case 1:
                tempTrack[0].GetComponent<Image>().sprite = spriteTrack[3];
                tempTrack[1].GetComponent<Image>().sprite = spriteTrack[4];
                tempTrack[2].GetComponent<Image>().sprite = spriteTrack[5];
                break;
            case 2:
                tempTrack[0].GetComponent<Image>().sprite = spriteTrack[6];
                tempTrack[1].GetComponent<Image>().sprite = spriteTrack[7];
                tempTrack[2].GetComponent<Image>().sprite = spriteTrack[8];
                break;
            case 3:
                tempTrack[0].GetComponent<Image>().sprite = spriteTrack[9];
                tempTrack[1].GetComponent<Image>().sprite = spriteTrack[10];
                tempTrack[2].GetComponent<Image>().sprite = spriteTrack[11];
                break;
            case 4:
                tempTrack[0].GetComponent<Image>().sprite = spriteTrack[12];
                tempTrack[1].GetComponent<Image>().sprite = spriteTrack[13];
                tempTrack[2].GetComponent<Image>().sprite = spriteTrack[14];
                break;
        }
        SetBackgroundBadgePR();
    }
    void SetBackgroundBadgePR()
    {
        iconArenaPR.GetComponent<Image>().sprite = spriteArena[UserRecord.GetArena()];
        tempScreenPR.GetComponent<Image>().sprite = spriteBg[UserRecord.GetArena()];
    }

    /// <summary>
    /// Works like ShowTelePortScreen but sets no track images.
    /// </summary>
    void ShowPortScreen()
    {
        textTrophyPt.text = TROPHY + "+";
        SetBackgroundBadgePT();
        tempScreenPt.SetActive(true);
        tempPopupPt.GetComponent<Animator>().enabled = true;
        Invoke("TapToContinuePT", 1.5f);
    }

    void TapToContinuePT() {
        tempScreenPt.GetComponent<Button>().interactable = true;
        FLAG_INPUT = true;
    }
    void SetBackgroundBadgePT()
    {
        iconArenaPt.GetComponent<Image>().sprite = spriteArena[UserRecord.GetArena()];
        tempScreenPt.GetComponent<Image>().sprite = spriteBg[UserRecord.GetArena()];
    }

    /// <summary>
    /// Shows the arena dropped to and the threshold of that arena.
    /// </summary>
    void ShowDePortScreen()
    {
        textTrophyDt.text = TROPHY + "+";
        SetBackgroundBadgeDT();
        tempScreenDt.SetActive(true);
        tempPopupDt.GetComponent<Animator>().enabled = true;
        Invoke("TapToContinueDT", 1.5f);
    }
    void TapToContinueDT()
    {
        tempScreenDt.GetComponent<Button>().interactable = true;
        FLAG_INPUT = true;
    }

    void SetBackgroundBadgeDT()
    {
        iconArenaDt.GetComponent<Image>().sprite = spriteArena[UserRecord.GetArena()];
        tempScreenDt.GetComponent<Image>().sprite = spriteBg[UserRecord.GetArena()];
    }

    /// <summary>
    /// The branches are tested in order and the first match wins, so each call moves at most one
    /// arena. Example: a player in arena 1 with at least TROPHY_NEED[2] trophies goes to arena 2
    /// and TROPHY becomes TROPHY_NEED[2]. With fewer than TROPHY_NEED[1] they drop to arena 0.
    /// Arena 0 has no drop branch and arena 4 has no promotion branch.
    /// </summary>
    internal void TelePortLogic()
    {
        int RESULT = 0;
        int Arena = 0;
        if (UserRecord.GetTrophy() >= Constant.TROPHY_NEED[1] && UserRecord.GetArena() == 0)
        {
            Arena = 1;
            RESULT = PORT_NEXT;
            TROPHY = Constant.TROPHY_NEED[1];
            // Achievement ids 12 to 15 match reaching arenas 1 to 4, and each is posted only while
            // its stored goal value is 0.
            if (UserRecord.GetGoal(12) == 0)
            {
                LeaderBoard.instance.PostAchievement(12);
            }
        }
        else if (UserRecord.GetTrophy() < Constant.TROPHY_NEED[1] && UserRecord.GetArena() == 1)
        {
            Arena = 0;
            RESULT = PORT_BACK;
            // On a drop the shown threshold is the one of the arena dropped to; arena 0 shows 0.
            TROPHY = 0;
        }
        else if (UserRecord.GetTrophy() >= Constant.TROPHY_NEED[2] && UserRecord.GetArena() == 1)
        {
            Arena = 2;
            RESULT = PORT_NEXT;
            TROPHY = Constant.TROPHY_NEED[2];
            if (UserRecord.GetGoal(13) == 0)
            {
                LeaderBoard.instance.PostAchievement(13);
            }
        }
        else if (UserRecord.GetTrophy() < Constant.TROPHY_NEED[2] && UserRecord.GetArena() == 2)
        {
            Arena = 1;
            RESULT = PORT_BACK;
            TROPHY = Constant.TROPHY_NEED[1];
        }
        else if (UserRecord.GetTrophy() >= Constant.TROPHY_NEED[3] && UserRecord.GetArena() == 2)
        {
            Arena = 3;
            RESULT = PORT_NEXT;
            TROPHY = Constant.TROPHY_NEED[3];
            if (UserRecord.GetGoal(14) == 0)
            {
                LeaderBoard.instance.PostAchievement(14);
            }
        }
        else if (UserRecord.GetTrophy() < Constant.TROPHY_NEED[3] && UserRecord.GetArena() == 3)
        {
            Arena = 2;
            RESULT = PORT_BACK;
            TROPHY = Constant.TROPHY_NEED[2];
        }
        else if (UserRecord.GetTrophy() >= Constant.TROPHY_NEED[4] && UserRecord.GetArena() == 3)
        {
            Arena = 4;
            RESULT = PORT_NEXT;
            TROPHY = Constant.TROPHY_NEED[4];
            if (UserRecord.GetGoal(15) == 0)
            {
                LeaderBoard.instance.PostAchievement(15);
            }
        }
        else if (UserRecord.GetTrophy() < Constant.TROPHY_NEED[4] && UserRecord.GetArena() == 4)
        {
            Arena = 3;
            RESULT = PORT_BACK;
            TROPHY = Constant.TROPHY_NEED[3];
        }
        // Achievements above are posted in every mode, but the arena is saved and a screen opened
        // only when GAME_MODE is 1.
        if (Constant.GAME_MODE==1)
        {

            if (RESULT == PORT_NEXT)
            {
                // CheckTrackLogic unlocks tracks as well as testing them, so it must run only once
                // for each promotion.
                if (CheckTrackLogic(Arena))
                {
                    // The arena is saved before the screen opens because the screen setup reads it
                    // back through UserRecord.GetArena.
                    UserRecord.SetArena(Arena);
                    tempScreenPR.GetComponent<Button>().interactable = true;
                    ShowTelePortScreen();
                }
                else {
                    UserRecord.SetArena(Arena);
                    tempScreenPt.GetComponent<Button>().interactable = true;
                    ShowPortScreen();
                }
            }
            else if (RESULT == PORT_BACK)
            {
                UserRecord.SetArena(Arena);
                tempScreenDt.GetComponent<Button>().interactable = true;
                ShowDePortScreen();
            }
            else {
                // No screen opens here, so the flow goes straight on; HOME_FLAG makes the home
                // return wait 0.1 s, since this path starts from Awake.
                HOME_FLAG = true;
                BtnTelePortCross(false);
            }
        }
        else {
            HOME_FLAG = true;
            BtnTelePortCross(false);
        }
    }

    /// <summary>
    /// Returns true only when all three locks in the arena's block (3n to 3n+2) are 0, and then
    /// sets them all to 1. For ARENA 3 these are locks 9, 10 and 11. If any lock in the block is
    /// already 1, it returns false and changes nothing.
    /// </summary>
    bool CheckTrackLogic(int ARENA)
    {
        bool result = false;
        switch (ARENA)
        {
            case 0:
                if (UserRecord.GetTrackLock(0) == 0 && UserRecord.GetTrackLock(1) == 0 && UserRecord.GetTrackLock(2) == 0)
                {
                    result = true;
                    UserRecord.SetTrackLock(0, 1);
                    UserRecord.SetTrackLock(1, 1);
                    UserRecord.SetTrackLock(2, 1);
                }
                break;
            case 1:
                if (UserRecord.GetTrackLock(3) == 0 && UserRecord.GetTrackLock(4) == 0 && UserRecord.GetTrackLock(5) == 0)
                {
                    result = true;
                    UserRecord.SetTrackLock(3, 1);
                    UserRecord.SetTrackLock(4, 1);
                    UserRecord.SetTrackLock(5, 1);
                }
                break;
            case 2:
                if (UserRecord.GetTrackLock(6) == 0 && UserRecord.GetTrackLock(7) == 0 && UserRecord.GetTrackLock(8) == 0)
                {
                    result = true;
                    UserRecord.SetTrackLock(6, 1);
                    UserRecord.SetTrackLock(7, 1);
                    UserRecord.SetTrackLock(8, 1);
                }
                break;
            case 3:
                if (UserRecord.GetTrackLock(9) == 0 && UserRecord.GetTrackLock(10) == 0 && UserRecord.GetTrackLock(11) == 0)
                {
                    result = true;
                    UserRecord.SetTrackLock(9, 1);
                    UserRecord.SetTrackLock(10, 1);
                    UserRecord.SetTrackLock(11, 1);
                }
                break;
            case 4:
                if (UserRecord.GetTrackLock(12) == 0 && UserRecord.GetTrackLock(13) == 0 && UserRecord.GetTrackLock(14) == 0)
                {
                    result = true;
                    UserRecord.SetTrackLock(12, 1);
                    UserRecord.SetTrackLock(13, 1);
                    UserRecord.SetTrackLock(14, 1);
                }
                break;
        }
            return result;
    }

    /// <summary>
    /// Button handlers pass true to play the click sound; TelePortLogic passes false. Any
    /// IS_NAVIGATION value other than 1 to 4 only clears FLAG_TELE_PORT.
    /// </summary>
    public void BtnTelePortCross(bool playSound)
    {
        if (playSound)
        {
            SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        }
        FLAG_TELE_PORT = false;
        switch (Constant.IS_NAVIGATION)
        {
            case 1: //ask for race
                Constant.IS_NAVIGATION = 0;
                Constant.GO_TO_TRACK_BUILDER = 0;
                // COUNT_LOAD counts each load of GamePlay made through this path.
                Constant.COUNT_LOAD++;
                SceneManager.LoadSceneAsync("GamePlay");
                break;
            case 2: //goto home
                Constant.IS_NAVIGATION = 0;
                Constant.GO_TO_TRACK_BUILDER = 0;
                // Leaving for Home or the builder clears the shared route and hurdle data, but a
                // race reload keeps it.
                Constant.Id_List = null;
                Constant.ROAD_LIST.Clear();
                Constant.HURDLE_STOREAGE = null;
                SceneManager.LoadSceneAsync("Home");
                break;
            case 3:// goto track builder
                Constant.IS_NAVIGATION = 0;
                Constant.Id_List = null;
                Constant.ROAD_LIST.Clear();
                Constant.HURDLE_STOREAGE = null;
                // A value of 1 reopens DrawPath with the road active and the path-draw record
                // reset to 0. Values 2 to 6 load Garage, and any other value loads nothing.
                if (Constant.GO_TO_TRACK_BUILDER == 1)
                {
                    SessionManager.ActivateRoad = true;
                    UserRecord.SetPathDraw(0);
                    SceneManager.LoadSceneAsync("DrawPath");
                }
                else if (Constant.GO_TO_TRACK_BUILDER == 2 || Constant.GO_TO_TRACK_BUILDER == 3 || Constant.GO_TO_TRACK_BUILDER == 4 || Constant.GO_TO_TRACK_BUILDER == 5 || Constant.GO_TO_TRACK_BUILDER == 6)
                {
                    SceneManager.LoadSceneAsync("Garage");
                }
                break;
            case 4: //back from home
                // HOME_FLAG is true only when TelePortLogic found no screen to show.
                if (HOME_FLAG)
                {
                    Invoke("BackToHome", 0.1f);
                }
                else {
                    BackToHome();
                }
                break;
        }
    }

    /// <summary>
    /// Copies the saved arena into Constant.ARENA and refreshes the title through
    /// MenuEvent.instance, which must exist, then unloads the TelePort scene.
    /// </summary>
    void BackToHome() {
        Constant.IS_NAVIGATION = 0;
        Constant.ARENA = UserRecord.GetArena();
        MenuEvent.instance.SetArenaTitle();
        SceneManager.UnloadScene("TelePort");
    }
}
