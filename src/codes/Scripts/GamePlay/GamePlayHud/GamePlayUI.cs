/*
 * Runs the race HUD and the post-race result screen. During the race, other scripts push position,
 * time, lap, speed, health and effect states into the HUD, and short popups hide themselves
 * through named Invoke timers. At race end, ShowResultScreen fills one row per entry of
 * Constant.RESULT_STATE and calls RewardLogic for each row; the player's row sets COUNT_TROPHY,
 * COUNT_COIN, PLY_RANK and isWon and updates the saved totals. It then starts a chain of
 * coroutines, TrophyUILogic then CoinUILogic, that reads those fields to animate the counters,
 * reveal the buttons and show one-time help tips.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GamePlayUI : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake, so it points at whichever instance ran Awake most recently;
    /// other scripts reach the HUD through it.
    /// </summary>
    public static GamePlayUI instance;

    public Image tempBlack, tempHealthBar, tempNitrospeed, tempBanner;
    public Sprite[] tempRankSprite;

    public Transform resultScreen, tempCellList, finalPos, btnPause;
    public Transform tempXpFloat, btnRetry, btnContinue, btnGarageHandDrawn;

    public GameObject tempWrongDir, tempTerminate, tempInGameWeapon, tempInGameNitro, tempInGameKnockDown, tempInGameHit, tempGlassBreak;
    public GameObject tempLeft, tempRight;

    public Text textTrophy, textCoin, textGem, textPos, textLap, textTime, textSpeed;
    private Color clrYellow, clrWhite, clrRed, clrGreen;

    /// <summary>
    /// Screen-space point that floating XP icons fly to in MoveOverTime, fixed once in Awake; on a
    /// 1920x1080 screen it is (1017.6, 1036.8).
    /// </summary>
    private float DEST_X, DEST_Y ;

    /// <summary>
    /// Player results written by RewardLogic while ShowResultScreen walks the rows, then read by
    /// TrophyUILogic and CoinUILogic; a PLY_RANK of 1 to 3 counts as a win.
    /// </summary>
    private int COUNT_GEM = 0, COUNT_COIN = 0, COUNT_TROPHY = 0, PLY_RANK = 0;
    /// <summary>
    /// DEALY is the pause between launching each XP icon in FloatXp; SPEED is passed to
    /// MoveOverTime as the flight duration in seconds.
    /// </summary>
    private float DEALY = 0.1f;
    private float SPEED = 0.8f;

    public Sprite[] AVATAR;
    public Sprite[] RANK_SPRITE;

    public Sprite[] spriteBanner;

    /// <summary>
    /// IsNitroOn drives the fade in FixedUpdate; isWon and isReward are set at race end and read by
    /// CoinUILogic to choose a help popup; isTerminateOn makes InGameTextNitro return early once
    /// termination has begun.
    /// </summary>
    internal bool IsNitroOn = false, isWon = false, isReward = false, isBlackScreen = false, isTerminateOn = false;
    /// <summary>
    /// Current nitro overlay alpha; SetNitroAirEffect resets it to zero and FixedUpdate raises it.
    /// </summary>
    private float alpha;

    void Awake()
    {
        instance = this;
        isTerminateOn = false;
        isBlackScreen = false;
        isWon = false;
        isReward = false;
        DEST_X = Screen.width * 0.53f;
        DEST_Y = Screen.height * 0.96f;

        COUNT_GEM = 0;
        COUNT_COIN = 0;
        COUNT_TROPHY = 0;
        PLY_RANK = 0;

        clrYellow = new Color(1f, 1f, 0f, 0f);
        clrWhite = new Color(0.8f, 0.8f, 0.8f, 0f);
        clrRed = new Color(1f, 0.02f, 0.02f, 1);
        clrGreen = new Color(0f, 1f, 0.1f, 1f);

        // Mode 2 takes its lap count from the per-level table indexed by PDT_LEVEL, which must be
        // a valid index; other modes read arena and lap count from saved user data.
        if (Constant.GAME_MODE == 2)
        {
            Constant.TOTAL_LAP = Constant.PD_TRACK_LAP[Constant.PDT_LEVEL];
        }
        else
        {
            Constant.ARENA = UserRecord.GetArena();
            Constant.TOTAL_LAP = UserRecord.GetLap();
        }

        // Shows "LAP 01/NN" with speed 000 and resets SPD_CRT to 0 before the race starts.
        UpdateLapUI(0, 0);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {

        }
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so alpha rises by one fixed
        // step per physics tick and reaches 1 after about one second; the check stops further
        // changes once the overlay is opaque.
        if (IsNitroOn)
        {
            if (tempNitrospeed.color.a < 1f)
            {
                alpha = alpha + Time.deltaTime / 1f;
                tempNitrospeed.color = new Color(tempNitrospeed.color.r, tempNitrospeed.color.g, tempNitrospeed.color.b, alpha);
            }
        }
    }

    /// <summary>
    /// No bounds check: rank must be a valid index into RANK_SPRITE.
    /// </summary>
    internal Sprite GetRank(int rank)
    {
        return RANK_SPRITE[rank];
    }

    /// <summary>
    /// Only calls SetActive when the requested state differs from the current one, so it can be
    /// called every frame.
    /// </summary>
    internal void WrongDirectionUI(bool flag)
    {
        if (flag && !tempWrongDir.activeSelf)
        {
            tempWrongDir.SetActive(true);
        }
        else if (!flag && tempWrongDir.activeSelf)
        {
            tempWrongDir.SetActive(false);
        }
    }

    /// <summary>
    /// With racePos 3 and MAX_CAR 8 this shows "POS\t03/08".
    /// </summary>
    public void UpdatePosiotionUI(int racePos, System.TimeSpan tempTime)
    {
        textPos.text = "POS\t" + racePos.ToString("00") + "/" + Constant.MAX_CAR.ToString("00");
        textTime.text = SetTimeFormat(tempTime.Minutes, tempTime.Seconds, tempTime.Milliseconds);
    }

    /// <summary>
    /// Builds mm:ss:cc. Milliseconds are padded to three digits and then cut to their first two, so
    /// 987 gives "98" and 45 gives "045" and then "04". The {2:00} format has no effect on a string
    /// argument, so (1, 5, 987) gives "01:05:98".
    /// </summary>
    private string SetTimeFormat(int minute, int second, int milisecond)
    {
        string tempStr = milisecond.ToString("000");
        if (tempStr.Length >= 3)
        {
            tempStr = tempStr.Remove(2);
        }

        tempStr = string.Format("{0:00}:{1:00}:{2:00}", minute, second, tempStr);

        return (tempStr);
    }

    /// <summary>
    /// Sets the speed band Constant.SPD_CRT: below 50 gives 0, 50 to 74 gives 0.5, and 75 or more
    /// gives 1. crtLap is zero-based, so crtLap 1 with TOTAL_LAP 3 shows "LAP\t02/03". Speed is
    /// padded to three digits inside a rich-text colour tag, so 42 shows "042 mph".
    /// </summary>
    public void UpdateLapUI(int crtLap, int crtSpeed)
    {
        if (crtSpeed >= 50 && crtSpeed < 75)
        {
            Constant.SPD_CRT = 0.5f;
        }
        else if (crtSpeed >= 75)
        {
            Constant.SPD_CRT = 1f;
        }
        else
        {
            Constant.SPD_CRT = 0f;
        }

        textLap.text = "LAP\t" + (crtLap + 1).ToString("00") + "/" + Constant.TOTAL_LAP.ToString("00");
        textSpeed.text = "<Color=#FFE605FF>" + crtSpeed.ToString("000") + "</Color>" + " " + "mph";
    }

    /// <summary>
    /// Hides the driving controls, the side buttons and pause, then fills the table. Entry i of
    /// RESULT_STATE is rank i+1 and goes into child i of tempCellList, so the list needs at least
    /// as many children as there are entries. Row children are 0 rank, 1 avatar, 2 name, 3 coins
    /// and 4 time.
    /// </summary>
    public void ShowResultScreen()
    {
        RCC_MobileButtons.instance.tempCurrentControl.gameObject.SetActive(false);
        tempLeft.SetActive(false);
        tempRight.SetActive(false);
        btnPause.gameObject.SetActive(false);
        resultScreen.gameObject.SetActive(true);

        Constant.SPD_CRT = 0f;
        Transform tempRow = null;
        bool isSet = false;
        int pictureId = 0;
        for (int i = 0; i < Constant.RESULT_STATE.Count; i++)
        {
            ResultState rs = (ResultState)Constant.RESULT_STATE[i];
            tempRow = tempCellList.GetChild(i);

            // RewardLogic runs before the coin cell is filled, so GetCoin returns the value it
            // just stored.
            RewardLogic(rs, i + 1);

            pictureId = rs.GetPictureID();

            tempRow.GetChild(0).GetComponent<Text>().text = (i + 1).ToString();
            tempRow.GetChild(1).GetComponent<Image>().sprite = AVATAR[pictureId];
            tempRow.GetChild(2).GetComponent<Text>().text = rs.GetPlayerName();
            tempRow.GetChild(3).GetComponent<Text>().text = rs.GetCoin().ToString();

            System.TimeSpan tempTimeSpan = rs.GetRaceTime();
            // The player's avatar overrides the AI picture: the user's own picture if one is set,
            // otherwise the AVATAR entry at CarManager.AVATAR_COUNT.
            if (rs.GetIsPlayer())
            {
                if (Constant.USER_PIC != null)
                {
                    tempRow.GetChild(1).GetComponent<Image>().sprite = Constant.USER_PIC;
                }
                else
                {
                    tempRow.GetChild(1).GetComponent<Image>().sprite = AVATAR[CarManager.AVATAR_COUNT];
                }

                // A terminated player gets "FAILED" in the headline, "Terminated" in the time cell
                // and the second row sprite; a finisher gets their time and the first row sprite.
                if (rs.GetIsTerminated())
                {
                    finalPos.GetComponent<Text>().text = FormatPositionText((i + 1), true);
                    tempRow.GetChild(4).GetComponent<Text>().text = "Terminated";
                    tempRow.GetChild(4).GetComponent<Text>().fontSize = 16;
                    tempRow.GetComponent<Image>().sprite = tempRankSprite[1];
                }
                else
                {
                    finalPos.GetComponent<Text>().text = FormatPositionText((i + 1), false);
                    tempRow.GetChild(4).GetComponent<Text>().text = SetTimeFormat(tempTimeSpan.Minutes, tempTimeSpan.Seconds, tempTimeSpan.Milliseconds);
                    tempRow.GetComponent<Image>().sprite = tempRankSprite[0];
                }

                // isSet is true when the player placed sixth or lower, and TrophyUILogic then
                // skips MoveSlider; a perfect run is saved only for first place.
                if ((i + 1) >= 6)
                {
                    isSet = true;
                }
                else
                {
                    if (i == 0)
                    {
                        if (rs.GetPerfactRun())
                        {
                            UserRecord.SetPerfactRun();
                        }
                    }
                }
            }
            else
            {
                // AI cars that did not finish show a projected full-race time instead of their
                // elapsed time.
                if (rs.GetRaceFinish())
                {
                    tempRow.GetChild(4).GetComponent<Text>().text = SetTimeFormat(tempTimeSpan.Minutes, tempTimeSpan.Seconds, tempTimeSpan.Milliseconds);
                }
                else
                {
                    tempRow.GetChild(4).GetComponent<Text>().text = CalculateAICarRaceTime(tempTimeSpan, rs.GetTotalDistanceTravel());
                }
            }
        }

        // A nonzero delay from UpgradeManager selects the reward animation and becomes the wait
        // before the trophy count starts; zero selects the plain animation with a fixed one-second
        // wait.
        float popupDelay = UpgradeManager.instance.UpgradeLogic(PLY_RANK);

        if (popupDelay != 0f)
        {
            isReward = true;
            BannerLogic(true);
            resultScreen.GetComponent<Animator>().SetTrigger("WITH_REWARD");
            StartCoroutine(TrophyUILogic(popupDelay, isSet));
        }
        else
        {
            isReward = false;
            popupDelay = 1f;
            BannerLogic(false);
            resultScreen.GetComponent<Animator>().SetTrigger("WITH_OUT_REWARD");
            StartCoroutine(TrophyUILogic(popupDelay, isSet));
        }
    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so the index is 0 or 1 and
    /// spriteBanner needs at least two entries; the choice is also stored in Constant.BANNER_COUNT.
    /// </summary>
    private void BannerLogic(bool flag)
    {
        Constant.BANNER_COUNT = Random.Range(0, 2);
        tempBanner.sprite = spriteBanner[Constant.BANNER_COUNT];
        tempBanner.gameObject.SetActive(flag);
    }

    /// <summary>
    /// Recolours a row's text cells at children 1, 3, 4 and 5: yellow for the player and white for
    /// the others.
    /// </summary>
    private void ChangeCellTextColor(bool isPlayer, Transform tempRow)
    {
        if (isPlayer)
        {
            tempRow.GetChild(1).GetComponent<Text>().color = clrYellow;
            tempRow.GetChild(3).GetComponent<Text>().color = clrYellow;
            tempRow.GetChild(4).GetComponent<Text>().color = clrYellow;
            tempRow.GetChild(5).GetComponent<Text>().color = clrYellow;
        }
        else
        {
            tempRow.GetChild(1).GetComponent<Text>().color = clrWhite;
            tempRow.GetChild(3).GetComponent<Text>().color = clrWhite;
            tempRow.GetChild(4).GetComponent<Text>().color = clrWhite;
            tempRow.GetChild(5).GetComponent<Text>().color = clrWhite;
        }
    }

    /// <summary>
    /// Rich-text headline. 1, 2 and 3 give "FINISHED" plus a large yellow number with ST, ND or RD;
    /// 4 to 6 give a red "4TH" to "6TH"; any other position returns an empty string. Termination
    /// always gives a red "FAILED".
    /// </summary>
    private string FormatPositionText(int pos, bool isTerminated)
    {
        string tempStr = string.Empty;
        if (isTerminated)
        {
            tempStr = "<Color=#FF0000><Size=28>FAILED </Size></Color>";
        }
        else
        {
            switch (pos)
            {
                case 1:
                    tempStr = "<Color=#FFFFFF><Size=28>FINISHED </Size></Color>" + "<Color=#FFE605FF><Size=40>" + pos.ToString() + "</Size>" + "<Size=28>" + "ST" + "</Size></Color>";
                    break;

                case 2:
                    tempStr = "<Color=#FFFFFF><Size=28>FINISHED </Size></Color>" + "<Color=#FFE605FF><Size=40>" + pos.ToString() + "</Size>" + "<Size=28>" + "ND" + "</Size></Color>";
                    break;

                case 3:
                    tempStr = "<Color=#FFFFFF><Size=28>FINISHED </Size></Color>" + "<Color=#FFE605FF><Size=40>" + pos.ToString() + "</Size>" + "<Size=28>" + "RD" + "</Size></Color>";
                    break;

                case 4:
                case 5:
                case 6:
                    tempStr = "<Size=28><Color=#FFFFFF>" + "FINISHED " + "</Color>" + "<Color=#FF0202FF>" + pos.ToString() + "TH" + "</Color></Size>";
                    break;
            }
        }

        return (tempStr);
    }

    /// <summary>
    /// Projects a full-race time from partial progress by converting the elapsed time to
    /// milliseconds, dividing by distanceTravel and multiplying by Constant.TOTAL_DISTANCE. For
    /// example, 1:30.000 over distance 3 with a total of 4 gives 30000 per unit and 120000 ms,
    /// which shows as "02:00:00". distanceTravel must be positive for a meaningful result.
    /// </summary>
    private string CalculateAICarRaceTime(System.TimeSpan tempTime, float distanceTravel)
    {
        string tempStr = "00:00:00";

        float tempMinute = tempTime.Minutes * 60 * 1000f;
        float tempSec = tempTime.Seconds * 1000f;
        float tempMili = tempTime.Milliseconds;

        float totalMilliseconds = tempMinute + tempSec + tempMili;
        float millisecondPerKM = totalMilliseconds / distanceTravel;
        totalMilliseconds = millisecondPerKM * Constant.TOTAL_DISTANCE;

        int minute = (int)((totalMilliseconds / 1000f) / 60f);
        int sec = (int)((totalMilliseconds / 1000f) % 60f);
        int millisecond = (int)(totalMilliseconds % 1000);
        tempStr = SetTimeFormat(minute, sec, millisecond);
        return (tempStr);
    }

    /// <summary>
    /// Both fade methods set isBlackScreen to true and differ only in the animator trigger they
    /// fire.
    /// </summary>
    internal void BlackFadeIn()
    {
        isBlackScreen = true;
        tempBlack.GetComponent<Animator>().SetTrigger("IN");
    }

    internal void BlackFadeOut()
    {
        isBlackScreen = true;
        tempBlack.GetComponent<Animator>().SetTrigger("OUT");
    }

    /// <summary>
    /// value is a fill fraction from 0 to 1. At 0.5 or below the warning animation gets SHOW, and
    /// above it gets HIDE; a trigger fires on every call.
    /// </summary>
    internal void PlayerHealth(float value)
    {
        tempHealthBar.fillAmount = value;
        if (value <= 0.5f)
        {
            tempHealthBar.GetComponent<Animator>().SetTrigger("SHOW");
        }
        else
        {
            tempHealthBar.GetComponent<Animator>().SetTrigger("HIDE");
        }
    }

    /// <summary>
    /// Splits XP into four integer quarters, so the remainder is dropped (10 XP gives 2 per icon, 8
    /// in total). Launches the first four children of tempXpFloat DEALY seconds apart, each reset
    /// to the local origin, and passes indices 4 down to 1 on to MainHud.SetLevelXP.
    /// </summary>
    internal IEnumerator FloatXp(float wait, int XP)
    {
        yield return new WaitForSeconds(wait);
        XP = XP / 4;

        GameObject tempXP1 = tempXpFloat.GetChild(0).gameObject;
        tempXP1.transform.localPosition = Vector3.zero;
        tempXP1.SetActive(true);
        StartCoroutine(MoveOverTime(tempXP1, SPEED, XP, 4));

        yield return new WaitForSeconds(DEALY);
        GameObject tempXP2 = tempXpFloat.GetChild(1).gameObject;
        tempXP2.transform.localPosition = Vector3.zero;
        tempXP2.SetActive(true);
        StartCoroutine(MoveOverTime(tempXP2, SPEED, XP, 3));

        yield return new WaitForSeconds(DEALY);
        GameObject tempXP3 = tempXpFloat.GetChild(2).gameObject;
        tempXP3.transform.localPosition = Vector3.zero;
        tempXP3.SetActive(true);
        StartCoroutine(MoveOverTime(tempXP3, SPEED, XP, 2));

        yield return new WaitForSeconds(DEALY);
        GameObject tempXP4 = tempXpFloat.GetChild(3).gameObject;
        tempXP4.transform.localPosition = Vector3.zero;
        tempXP4.SetActive(true);
        StartCoroutine(MoveOverTime(tempXP4, SPEED, XP, 1));
    }

    /// <summary>
    /// Lerps linearly from the start position to (DEST_X, DEST_Y) over delay seconds, one step per
    /// frame. Because the last step happens while elapsedTime is still below delay, the object is
    /// hidden just short of the target, and only then is its XP share credited.
    /// </summary>
    public IEnumerator MoveOverTime(GameObject objectToMove, float delay, int XP, int INDEX)
    {
        float elapsedTime = 0;
        Vector3 startingPos = objectToMove.transform.position;
        Vector3 endingPos = new Vector3(DEST_X, DEST_Y, 0);
        while (elapsedTime < delay)
        {
            objectToMove.transform.position = Vector3.Lerp(startingPos, endingPos, (elapsedTime / delay));
            elapsedTime += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        objectToMove.SetActive(false);

        MainHud.instance.SetLevelXP(XP, INDEX);
    }

    /// <summary>
    /// Slides the result rows from their current local position to the local origin over 0.5
    /// seconds, with the same per-frame lerp as MoveOverTime.
    /// </summary>
    public IEnumerator MoveSlider()
    {
        float DELAY = 0.5f;
        float elapsedTime = 0f;
        Vector3 startingPos = tempCellList.localPosition;
        Vector3 endingPos = new Vector3(0, 0, 0);
        while (elapsedTime < DELAY)
        {
            tempCellList.localPosition = Vector3.Lerp(startingPos, endingPos, (elapsedTime / DELAY));
            elapsedTime += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// After the wait, a win counts up in ten steps of COUNT_TROPHY/10 and then shows the exact
    /// value; 25 steps by 2 up to 20 and then shows "+25". A loss counts five steps with a minus
    /// sign. The chain then goes to MainHud.SetTrophy and then to CoinUILogic.
    /// </summary>
    public IEnumerator TrophyUILogic(float wait, bool isSet)
    {
        yield return new WaitForSeconds(wait);
        if (!isSet)
        {
            StartCoroutine(MoveSlider());
        }
        int tempTrophy = 0;
        int DIFF = COUNT_TROPHY / 10;
        textTrophy.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        if (PLY_RANK == 1 || PLY_RANK == 2 || PLY_RANK == 3)
        {
            textTrophy.color = clrGreen;
            for (int i = 0; i < 10; i++)
            {
                tempTrophy += DIFF;
                textTrophy.text = "+" + tempTrophy.ToString();
                yield return new WaitForSeconds(0.05f);
            }
            textTrophy.text = "+" + COUNT_TROPHY.ToString();
        }
        else
        {
            textTrophy.color = clrRed;
            for (int i = 0; i < 5; i++)
            {
                tempTrophy += DIFF;
                textTrophy.text = "-" + tempTrophy.ToString();
                yield return new WaitForSeconds(0.05f);
            }
            // In mode 0, RewardLogic leaves COUNT_TROPHY at zero, so this branch shows a plain "0"
            // with no minus sign.
            if (COUNT_TROPHY <= 0)
            {
                textTrophy.text = COUNT_TROPHY.ToString();
            }
            else
            {
                textTrophy.text = "-" + COUNT_TROPHY.ToString();
            }
        }
        textTrophy.transform.localScale = new Vector3(1f, 1f, 1f);
        MainHud.instance.SetTrophy();
        StartCoroutine(CoinUILogic());
    }

    /// <summary>
    /// Counts coins only when positive, using ten steps of COUNT_COIN/20, so 300 steps by 15 up to
    /// 150 and then the label jumps to "+300". It then updates MainHud, checks for a level-up and,
    /// when there is none, scales in Retry and Continue and enables the garage button.
    /// </summary>
    public IEnumerator CoinUILogic()
    {
        yield return new WaitForSeconds(0.25f);
        int tempCoin = 0;
        if (COUNT_COIN > 0)
        {
            int DIFF = COUNT_COIN / 20;
            textCoin.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            textCoin.color = clrGreen;
            for (int i = 0; i < 10; i++)
            {
                tempCoin += DIFF;
                textCoin.text = "+" + tempCoin.ToString();
                yield return new WaitForSeconds(0.05f);
            }
        }
        if (COUNT_COIN <= 0)
        {
            textCoin.text = COUNT_COIN.ToString();
        }
        else
        {
            textCoin.text = "+" + COUNT_COIN.ToString();
        }
        textCoin.transform.localScale = new Vector3(1f, 1f, 1f);
        MainHud.instance.SetCoin();
        bool flagLevelUpgrade = MainHud.instance.GameLevelUpgradedLogic();
        yield return new WaitForSeconds(0.2f);
        if (!flagLevelUpgrade)
        {
            iTween.ScaleTo(btnRetry.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
            iTween.ScaleTo(btnContinue.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
            btnGarageHandDrawn.GetComponent<Button>().interactable = true;
        }

        // Help popups in priority order: the first game-over help is shown once ever; otherwise
        // the two reward tips are each shown once, only after a reward race, and isReward is
        // cleared when one is shown.
        if (UserRecord.GetHelp(0) == 0)
        {
            UserRecord.SetHelp(0, 1);
            GameEvent.instance.HelpGameOver(isWon);
        }
        else if (UserRecord.GetHelp(1) == 0 && isReward)
        {
            isReward = false;
            UserRecord.SetHelp(1, 1);
            GameEvent.instance.tipsSeven.SetActive(true);
        }
        else if (UserRecord.GetHelp(2) == 0 && isReward)
        {
            isReward = false;
            UserRecord.SetHelp(2, 1);
            GameEvent.instance.tipsEight.SetActive(true);
        }
    }

    /// <summary>
    /// Performs the same button reveal that CoinUILogic does when there is no level-up, exposed for
    /// other callers.
    /// </summary>
    public void ShowAllButton()
    {
        iTween.ScaleTo(btnRetry.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
        iTween.ScaleTo(btnContinue.gameObject, new Vector3(1f, 1f, 1f), 0.5f);
        btnGarageHandDrawn.GetComponent<Button>().interactable = true;
    }

    private void RewardLogic(ResultState tempRS, int rank)
    {
        // Mode 0 zeroes every counter and returns before SetCoin or SetTrophy, so the row shows
        // whatever coin value the ResultState already holds.
        if (Constant.GAME_MODE == 0)
        {
            COUNT_GEM = 0;
            COUNT_COIN = 0;
            COUNT_TROPHY = 0;
            return;
        }

        // trackRank comes from saved data in mode 1 and from the per-level table otherwise.
        float trackRank = 0f;
        if (Constant.GAME_MODE == 1)
        {
            trackRank = UserRecord.GetTrackRank();
        }
        else
        {
            trackRank = Constant.PD_TRACK_RANK[Constant.PDT_LEVEL];
        }

        COUNT_GEM = 20;
        int tempCoin = 0, tempTrophy = 0;
        // Ranks 1, 2 and 3 earn LEVEL_REWARD for the current level plus 100, 50 or 25 coins, and
        // 10, 7 or 5 trophies plus trackRank*20, truncated. Other ranks earn no base coins and 5
        // plus trackRank*10 trophies. For example, rank 2 with a reward of 200 and a trackRank of
        // 0.5 gives 250 coins and 17 trophies.
        switch (rank)
        {
            case 1:
                tempCoin = Constant.LEVEL_REWARD[UserRecord.GetGameLavel()];
                tempCoin += 100;
                tempTrophy = 10;
                tempTrophy += (int)(trackRank * 20f);
                break;

            case 2:
                tempCoin = Constant.LEVEL_REWARD[UserRecord.GetGameLavel()];
                tempCoin += 50;
                tempTrophy = 7;
                tempTrophy += (int)(trackRank * 20f);
                break;

            case 3:
                tempCoin = Constant.LEVEL_REWARD[UserRecord.GetGameLavel()];
                tempCoin += 25;
                tempTrophy = 5;
                tempTrophy += (int)(trackRank * 20f);
                break;

            default:
                tempCoin = 0;
                tempTrophy = 5;
                tempTrophy += (int)(trackRank * 10f);
                break;
        }

        // Bonuses are added after the rank table, so any rank can earn coins: 50 for a perfect run
        // and 10 per kill, so rank 5 with 3 kills gets 30 coins.
        if(tempRS.GetPerfactRun())
        {
            tempCoin += 50;
        }

        if (tempRS.GetKill() > 0)
        {
            tempCoin += (10 * tempRS.GetKill());
        }
        tempRS.SetCoin(tempCoin);
        tempRS.SetTrophy(tempTrophy);

        // Only the player's row sets the counters and saved totals; a terminated player keeps the
        // trophy count, but coins are zeroed both in the row and in COUNT_COIN.
        if (tempRS.GetIsPlayer())
        {
            if (tempRS.GetIsTerminated())
            {
                tempRS.SetCoin(0);
                COUNT_COIN = 0;
                COUNT_TROPHY = tempTrophy;
                PLY_RANK = rank;
            }
            else
            {
                COUNT_COIN = tempCoin;
                COUNT_TROPHY = tempTrophy;
                PLY_RANK = rank;
            }

            // A top-three finish adds trophies, extends the win streak and resets the loss streak;
            // any other rank subtracts trophies and extends the loss streak. Coins are added in
            // both cases.
            if (rank == 1 || rank == 2 || rank == 3)
            {
                isWon = true;
                Constant.CONTINUE_WON++;
                Constant.CONTINUE_LOSS = 0;
                UserRecord.SetTrophy((UserRecord.GetTrophy() + COUNT_TROPHY));
                UserRecord.SetCoin((UserRecord.GetCoin() + COUNT_COIN));

                SoundManager.instance.PlaySfx(SoundManager.instance.WEP_RACE_WON);
            }
            else
            {
                isWon = false;
                Constant.CONTINUE_WON = 0;
                Constant.CONTINUE_LOSS++;
                UserRecord.SetTrophy((UserRecord.GetTrophy() - COUNT_TROPHY));
                UserRecord.SetCoin((UserRecord.GetCoin() + COUNT_COIN));

                SoundManager.instance.PlaySfx(SoundManager.instance.WEP_RACE_LOSS);
            }

            // Because of the else-if, at most one achievement is posted per race: with goal 9
            // unclaimed and 120 trophies, only achievement 9 is posted this time.
            if (UserRecord.GetGoal(9) == 0 && UserRecord.GetTrophy() >= 50)
            {
                LeaderBoard.instance.PostAchievement(9);
            }
            else if (UserRecord.GetGoal(10) == 0 && UserRecord.GetTrophy() >= 100)
            {
                LeaderBoard.instance.PostAchievement(10);
            }
        }
    }

    /// <summary>
    /// A non-negative index turns on that crack child without turning the others off; a negative
    /// index turns off children 0 and 1. The parent ends in the given state.
    /// </summary>
    internal void SetGlassbrakeEffect(bool state, int index)
    {
        tempGlassBreak.SetActive(state);

        if (index >= 0)
        {
            tempGlassBreak.transform.GetChild(index).gameObject.SetActive(true);
        }
        else
        {
            tempGlassBreak.transform.GetChild(0).gameObject.SetActive(false);
            tempGlassBreak.transform.GetChild(1).gameObject.SetActive(false);
        }
        tempGlassBreak.SetActive(state);
    }

    /// <summary>
    /// Resets the overlay to transparent and shows or hides it; while IsNitroOn is true,
    /// FixedUpdate then fades it in from alpha 0.
    /// </summary>
    internal void SetNitroAirEffect(bool state)
    {
        tempNitrospeed.color = new Color(tempNitrospeed.color.r, tempNitrospeed.color.g, tempNitrospeed.color.b, 0f);
        tempNitrospeed.gameObject.SetActive(state);

        IsNitroOn = state;
        alpha = 0f;
    }

    /// <summary>
    /// isShow 0 shows the warning and sets isTerminateOn, 1 hides it, and any other value only
    /// changes the text; the countdown text is updated every time, for example "TERMINATING SESSION
    /// 3".
    /// </summary>
    internal void TerminateLogic(int isShow, int countDown)
    {
        switch (isShow)
        {
            case 0:
                isTerminateOn = true;
                tempTerminate.SetActive(true);
                break;
            case 1:
                tempTerminate.SetActive(false);
                break;
        }
        tempTerminate.transform.GetChild(0).GetComponent<Text>().text = "TERMINATING SESSION " + countDown;
    }

    /// <summary>
    /// Index 0, or any value outside 1 to 9, shows an empty label. Cancelling before Invoke
    /// restarts the two-second timer, so a new pickup stays visible for the full time. Invoke finds
    /// the hide method by its string name, so renaming that method breaks it without a compile
    /// error.
    /// </summary>
    internal void InGameTextWeapons(int index)
    {
        string weaponText = string.Empty;
        switch (index)
        {
            case 0:
                break;
            case 1:
                weaponText = "SHIELD LOADED";
                break;
            case 2:
                weaponText = "LASER LOADED";
                break;
            case 3:
                weaponText = "MINES ACTIVATED";
                break;
            case 4:
                weaponText = "SPIKES LOADED";
                break;
            case 5:
                weaponText = "OIL CANS LOADED";
                break;
            case 6:
                weaponText = "FLAMETHROWER LOADED";
                break;
            case 7:
                weaponText = "MISSILE ACTIVATED";
                break;
            case 8:
                weaponText = "BOOM CANNON LOADED";
                break;
            case 9:
                weaponText = "FREEZE GUN LOADED";
                break;
        }
        tempInGameWeapon.transform.GetChild(0).GetComponent<Text>().text = weaponText;
        tempInGameWeapon.SetActive(true);
        CancelInvoke("HindeGameTextWeapons");
        Invoke("HindeGameTextWeapons", 2f);
    }

    private void HindeGameTextWeapons()
    {
        tempInGameWeapon.SetActive(false);
    }

    /// <summary>
    /// No CancelInvoke here, so each call queues its own hide and the earliest pending hide clears
    /// the text.
    /// </summary>
    internal void InGameTextNitro()
    {
        if (isTerminateOn)
        {
            return;
        }
        tempInGameNitro.SetActive(true);
        Invoke("HindeGameTextNitro", 2f);
    }

    private void HindeGameTextNitro()
    {
        tempInGameNitro.SetActive(false);
    }

    /// <summary>
    /// If the text is already showing, it is hidden and its pending hide is cancelled, so the new
    /// name gets a full two seconds. playerName must not be null because ToUpper is called on it.
    /// </summary>
    internal void InGameTextKnockDown(string playerName)
    {
        if (tempInGameKnockDown.activeInHierarchy)
        {
            tempInGameKnockDown.SetActive(false);
            CancelInvoke("HideInGameTextKnockDown");
        }
        tempInGameKnockDown.transform.GetChild(0).GetComponent<Text>().text = "SMASHED " + playerName.ToUpper();
        tempInGameKnockDown.SetActive(true);
        Invoke("HideInGameTextKnockDown", 2f);
    }

    private void HideInGameTextKnockDown()
    {
        tempInGameKnockDown.SetActive(false);
    }
}
