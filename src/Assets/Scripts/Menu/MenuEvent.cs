/*
 * Runs the main menu scene. On Start it sets global game state in Constant, copies saved
 * preferences from UserRecord into the settings widgets, and builds the shared hurdle and weapon
 * catalogues if they are still null. It also shows notification badges when upgrades or unlocks
 * are pending. The public Btn methods are bound to UI controls: most play the button sound, write
 * the choice back to UserRecord, then refresh the matching widgets. Starting a race reads a track
 * layout from a JSON file in persistent storage, turns its nodes into RoadBlock entries in
 * Constant.ROAD_LIST, and then loads the GamePlay scene.
 */
using System.Collections;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuEvent : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it points at the most recent menu that has started; other code can
    /// reach this object's internal methods, such as SetArenaTitle and BackButtonLogic, through it.
    /// </summary>
    public static MenuEvent instance;
    public GameObject tempSetting, tempRightPannel, tempControlOption,tempControlAuto,arrowSettingLeft,arrowSettingRight;
    public GameObject tempChangeCamera,tempSound,tempMusic,tempSteer, tempLoadingBar;
    public GameObject btnAttack,tempArenaTitle, tempArenaHolder;
    public GameObject tempNotifyGarage, tempNotifyHanddraw,tempBG,tempCustomLap,tempTelePort;
    public InputField tempInputname;
    public Dropdown tempLapDropDown;
    /// <summary>
    /// These arrays are indexed by stored values. spriteControlOption holds four entries: 0 and 1
    /// for option 0 with auto acceleration on or off, 2 and 3 for options 1 and 2.
    /// spriteControlCamera is indexed 0 or 1 by the camera setting, and spriteArenaTitle and
    /// spritePlant by the saved arena, so each must be long enough for every value stored.
    /// </summary>
    public Sprite[] spriteControlOption,spriteControlCamera,spriteArenaTitle,spritePlant,spriteBadge, spriteBg;
    /// <summary>
    /// Toggle i matches lap option i; InitData and LapCountLogic treat option 3 as the custom lap
    /// count taken from tempLapDropDown.
    /// </summary>
    public Toggle[] tempLap;
    public GameObject tipsOne, tipsTwo, tipsThree;
    /// <summary>
    /// Gates BtnEnterLapCount: while false, the first press only sets it and does not write the
    /// dropdown value. LapCountLogic sets it when the custom option is picked.
    /// </summary>
    bool isSetLap = false;
    /// <summary>
    /// True while the settings panel is open, so BackButtonLogic closes that panel instead of
    /// quitting.
    /// </summary>
    bool FLAG_SETTING = false;
    /// <summary>
    /// Number of weapon entries built from the Constant.WEAPONS_* arrays; each of those arrays
    /// needs at least this many items.
    /// </summary>
    int maxCount = 10;
    WeaponsInfo tempWI;

    // Use this for initialization
    void Start()
    {
        // Published before any other setup in Start.
        instance = this;
        // Start and BtnAttack set the same mode and arena values, so both paths start a race with
        // matching global state.
        Constant.GAME_MODE = 1;
        Constant.ARENA = UserRecord.GetArena();
        SoundManager.COUNT = 2;
        isSetLap = false;
        // Run before any race can start, because LoadSession reads one of the files this check
        // looks for.
        AttackBtnLogic();
        InitData();

        // Saves the name when editing ends, in addition to the explicit save button.
        tempInputname.onEndEdit.AddListener(SubmitName);
        SetChangeCameraUI();
        ReadCarWeaponsInfo();
        Constant.IS_NAVIGATION = 4;
        // Adds the TelePort scene on top of the menu instead of replacing it. BackButtonLogic
        // relies on PortManager.instance existing once the menu is running.
        Application.LoadLevelAdditive("TelePort");
        SetArenaTitle();
        NotificationHandDraw();
        NotificationGarage();
        SoundManager.instance.PlayBGM(false);
        // Shows the first of three help tips while help flag 0 is still 0; BtnTips steps through
        // the rest.
        if (UserRecord.GetHelp(0) == 0)
        {
            tipsOne.SetActive(true);
        }
    }

    /// <summary>
    /// Counts hurdles whose current level is below their upgrade level: on-road ids 1 to 5 and
    /// off-road ids 1 to 8. Any count above zero turns the badge on. For example, one on-road
    /// hurdle at current 1 with upgrade 2 gives count 1 and shows the badge.
    /// </summary>
    void NotificationHandDraw()
    {
        int count = 0;
        for (int i = 1; i <= 5; i++)
        {
            if (UserRecord.GetOnRoadHurdleCurrent(i) < UserRecord.GetOnRoadHurdleUpgrade(i))
            {
                count = count + 1;
            }
        }
        for (int i = 1; i <= 8; i++)
        {
            if (UserRecord.GetOffRoadHurdleCurrent(i) < UserRecord.GetOffRoadHurdleUpgrade(i))
            {
                count = count + 1;
            }
        }
        if (count > 0)
        {
            tempNotifyHanddraw.SetActive(true);
        }
        else
        {
            tempNotifyHanddraw.SetActive(false);
        }
    }
    /// <summary>
    /// Builds one total from several sources: cars 0 to 7 whose lock value is 1; stat gaps for cars
    /// 0 up to the last unlocked one; weapons 0 to 9 below their upgrade level; decals 0 to 4 and
    /// tyres 0 to 19 whose lock value is 1. The badge shows when the total is above zero.
    /// </summary>
    void NotificationGarage()
    {
        int count = 0;
        for (int i = 0; i < 8; i++)
        {
            if (UserRecord.GetCarLock(i) == 1)
            {
                count = count + 1;
            }
        }
        int carIndex = UserRecord.GetLastUnLockCar();
        int tempSpeed = 0;
        int tempAcc = 0;
        int tempDur = 0;
        int tempCon = 0;
        // The upper bound is inclusive, so GetLastUnLockCar returning 2 checks cars 0, 1 and 2; a
        // negative value skips the loop.
        for (int i = 0; i <= carIndex; i++)
        {
            tempSpeed += UserRecord.GetCarSpeedUpgrade(i) - UserRecord.GetCarSpeedCurrent(i);
            tempAcc += UserRecord.GetCarAccUpgrade(i) - UserRecord.GetCarAccCurrent(i);
            tempDur += UserRecord.GetCarDurUpgrade(i) - UserRecord.GetCarDurCurrent(i);
            tempCon += UserRecord.GetCarControlUpgrade(i) - UserRecord.GetCarControlCurrent(i);
        }
        // Raw differences are added rather than counted. For example, speed upgrade 3 with current
        // 1 adds 2. A negative difference would lower the total and could hide other pending
        // items.
        count += tempSpeed + tempAcc + tempDur + tempCon;

        for (int i = 0; i < 10; i++)
        {
            if (UserRecord.GetWeaponsCurrent(i) < UserRecord.GetWeaponsUpgrade(i))
            {
                count = count + 1;
            }
        }
        for (int i = 0; i < 5; i++)
        {
            if (UserRecord.GetDecalLock(i) == 1)
            {
                count = count + 1;
            }
        }
        for (int i = 0; i < 20; i++)
        {
            if (UserRecord.GetTyreLock(i) == 1)
            {
                count = count + 1;
            }
        }
        if (count > 0)
        {
            tempNotifyGarage.SetActive(true);
        }
        else
        {
            tempNotifyGarage.SetActive(false);
        }


    }

    /// <summary>
    /// The title and planet sprites are indexed by UserRecord.GetArena(), while the background tint
    /// switches on Constant.ARENA. The two agree only while Constant.ARENA is in sync with the
    /// record, as Start and BtnAttack keep it. Arena values outside 0 to 4 leave the tint
    /// unchanged.
    /// </summary>
    internal void SetArenaTitle()
    {
        tempArenaTitle.GetComponent<Image>().sprite = spriteArenaTitle[UserRecord.GetArena()];
        tempArenaHolder.GetComponent<Image>().sprite = spritePlant[UserRecord.GetArena()];

        switch (Constant.ARENA)
        {
            case 0:
                tempBG.GetComponent<SpriteRenderer>().color = new Color(0.58f, 0.55f, 0.8f, 1f);
                break;
            case 1:
                tempBG.GetComponent<SpriteRenderer>().color = new Color(0.38f, 0.67f, 0.81f, 1f);
                break;
            case 2:
                tempBG.GetComponent<SpriteRenderer>().color = new Color(0.87f, 0.65f, 0.35f, 1f);
                break;
            case 3:
                tempBG.GetComponent<SpriteRenderer>().color = new Color(0.46f, 0.89f, 0.8f, 1f);
                break;
            case 4:
                tempBG.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.85f, 0.85f, 1f);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Checks the same three files, in the same order, that LoadSession falls back through.
    /// Enabling the button only when one of them exists means LoadSession has something to read.
    /// </summary>
    void AttackBtnLogic()
    {
        string sessionPath = Application.persistentDataPath + "/Session.json";
        string templatePath = Application.persistentDataPath + "/Template.json";
        string defaultPath = Application.persistentDataPath + "/Default.json";

        if (System.IO.File.Exists(sessionPath) || System.IO.File.Exists(templatePath) || System.IO.File.Exists(defaultPath))
        {
            btnAttack.GetComponent<Button>().interactable = true;
        }
        else
        {
            btnAttack.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Pushes saved preferences into the settings widgets, then builds the hurdle catalogues, which
    /// return early if they already exist.
    /// </summary>
    void InitData()
    {
        if (UserRecord.GetControlAuto() == 1)
        {
            tempControlAuto.GetComponent<Toggle>().isOn = true;
        }
        else
        {
            tempControlAuto.GetComponent<Toggle>().isOn = false;
        }

        int key = UserRecord.GetLapOption();
        int laps = UserRecord.GetLap();
        Toggle tempToggle = null;
        // Exactly one toggle ends up on when the saved option is within the array; any other value
        // leaves all of them off.
        for (int i = 0; i < tempLap.Length; i++)
        {
            tempToggle = tempLap[i];
            if (key == i)
            {
                tempToggle.isOn = true;
            }
            else
            {
                tempToggle.isOn = false;
            }
        }

        if (key == 3)
        {
            tempCustomLap.SetActive(true);
            // The dropdown index is the lap count minus 4, the inverse of the value + 4 written in
            // BtnEnterLapCount. For example, 6 saved laps select index 2.
            tempLapDropDown.value = laps - 4;
        }
        else
        {
            tempCustomLap.SetActive(false);
        }
        SetControlOption();


        tempMusic.GetComponent<Slider>().value = UserRecord.GetMusic();
        tempSound.GetComponent<Slider>().value = UserRecord.GetSound();
        tempSteer.GetComponent<Slider>().value = UserRecord.GetSteer();

        ReadOnRoadHurdleData();
        ReadOffRoadHurdleData();
    }

    /// <summary>
    /// Disables the chosen lap toggle and enables the others, so the current choice cannot be
    /// clicked again. Options 0, 1 and 2 store 1, 2 and 3 laps.
    /// </summary>
    void LapCountLogic()
    {
        int key = UserRecord.GetLapOption();
        Toggle tempToggle = null;
        for (int i = 0; i < tempLap.Length; i++)
        {
            tempToggle = tempLap[i];
            if (key == i)
            {
                tempToggle.interactable = false;
            }
            else
            {
                tempToggle.interactable = true;
            }
        }
        switch (key)
        {
            case 0:
                UserRecord.SetLap(1);
                break;
            case 1:
                UserRecord.SetLap(2);
                break;
            case 2:
                UserRecord.SetLap(3);
                break;
        }
        if (key == 3)
        {
            tempCustomLap.SetActive(true);
            // Choosing the custom option resets the dropdown to index 0 and stores 4 laps, which
            // matches index 0 + 4. It also arms isSetLap so the next enter press saves the
            // dropdown value.
            tempLapDropDown.value = 0;
            UserRecord.SetLap(4);
            isSetLap = true;
        }
        else
        {
            tempCustomLap.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the list only when it is null. Because the list is a static field, later visits to
    /// the menu reuse the one already built and keep the hurdle levels read the first time.
    /// </summary>
    void ReadOnRoadHurdleData()
    {
        if (Constant.ON_ROAD_HURDLE_INFO != null)
        {
            return;
        }
        Hurdle tempHurdle = null;
        Constant.ON_ROAD_HURDLE_INFO = new System.Collections.ArrayList();
        // A null placeholder at index 0 puts hurdle i at list index i, matching the 1-based
        // Constant.ON_ROAD_* arrays. Those arrays therefore need at least 8 entries.
        Constant.ON_ROAD_HURDLE_INFO.Add(tempHurdle);

        for (int i = 1; i <= 7; i++)
        {
            tempHurdle = new Hurdle(i, UserRecord.GetOnRoadHurdleCurrent(i), Constant.ON_ROAD_TITLE[i], Constant.ON_ROAD_TYPE[i],
                Constant.ON_ROAD_DES[i], Constant.ON_ROAD_HITPOINT[i], Constant.ON_ROAD_RANGE[i], Constant.ON_ROAD_PRICE[i], Constant.ON_ROAD_DAMAGE[i],
                Constant.ON_ROAD_TARGET[i], Constant.ON_ROAD_SPEED[i], Constant.ON_ROAD_EXP[i], Constant.ON_ROAD_COUNT[i], true);
            // The final true marks these entries as on-road; the off-road builder passes false.
            Constant.ON_ROAD_HURDLE_INFO.Add(tempHurdle);
        }
    }

    /// <summary>
    /// Same pattern as the on-road list: built once while null, with a null at index 0 and ids 1 to
    /// 10, so each Constant.OFF_ROAD_* array needs at least 11 entries.
    /// </summary>
    void ReadOffRoadHurdleData()
    {
        if (Constant.OFF_ROAD_HURDLE_INFO != null)
        {
            return;
        }
        Hurdle tempHurdle = null;
        Constant.OFF_ROAD_HURDLE_INFO = new System.Collections.ArrayList();
        Constant.OFF_ROAD_HURDLE_INFO.Add(tempHurdle);
        for (int i = 1; i <= 10; i++)
        {
            tempHurdle = new Hurdle(i, UserRecord.GetOffRoadHurdleCurrent(i), Constant.OFF_ROAD_TITLE[i], Constant.OFF_ROAD_TYPE[i],
                Constant.OFF_ROAD_DES[i], Constant.OFF_ROAD_HITPOINT[i], Constant.OFF_ROAD_RANGE[i], Constant.OFF_ROAD_PRICE[i], Constant.OFF_ROAD_DAMAGE[i],
                Constant.OFF_ROAD_TARGET[i], Constant.OFF_ROAD_SPEED[i], Constant.OFF_ROAD_EXP[i], Constant.OFF_ROAD_COUNT[i], false);
            Constant.OFF_ROAD_HURDLE_INFO.Add(tempHurdle);
        }
    }

    /// <summary>
    /// Unlike the hurdle lists, weapons are zero-based with no placeholder, so weapon i sits at
    /// list index i straight from the arrays.
    /// </summary>
    void ReadCarWeaponsInfo()
    {
        if (Constant.WEAPONS_LIST != null)
        {
            return;
        }
        Constant.WEAPONS_LIST = new System.Collections.ArrayList();

        for (int i = 0; i < maxCount; i++)
        {
            tempWI = new WeaponsInfo(Constant.WEAPONS_TITLE[i], Constant.WEAPONS_DES[i], Constant.WEAPONS_PRICE[i],
                Constant.WEAPONS_EXP[i], Constant.WEAPONS_FACTOR_ONE_TITLE[i], Constant.WEAPONS_FACTOR_TWO_TITLE[i], Constant.WEAPONS_FACTOR_ONE[i], Constant.WEAPONS_FACTOR_TWO[i]);
            Constant.WEAPONS_LIST.Add(tempWI);
        }
    }

    /// <summary>
    /// Option 0 leaves auto acceleration up to the player and picks sprite 0 or 1 from the saved
    /// flag. Options 1 and 2 force auto acceleration on, grey out and lock the toggle, and save the
    /// flag as 1, so it stays on after switching back to option 0. Other values change nothing here
    /// but still refresh the arrows.
    /// </summary>
    void SetControlOption()
    {
        switch (UserRecord.GetControlOption())
        {
            case 0:
                // Relies on the toggle's child layout: GetChild(0).GetChild(0) is the checkmark
                // image and GetChild(1) is the label. Reordering those children breaks this code.
                tempControlAuto.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().text = "AUTO ACCELERATION";
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().color = Color.white;

                if (UserRecord.GetControlAuto() == 1)
                {
                    tempControlAuto.GetComponent<Toggle>().isOn = true;
                    tempControlOption.GetComponent<Image>().sprite = spriteControlOption[0];
                }
                else
                {
                    tempControlAuto.GetComponent<Toggle>().isOn = false;
                    tempControlOption.GetComponent<Image>().sprite = spriteControlOption[1];
                }
                tempControlAuto.GetComponent<Toggle>().interactable = true;
                break;
            case 1:
                tempControlAuto.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().text = "AUTO ACCELERATION *";
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().color = Color.gray;
                tempControlAuto.GetComponent<Toggle>().isOn = true;
                tempControlAuto.GetComponent<Toggle>().interactable = false;
                UserRecord.SetControlAuto(1);
                tempControlOption.GetComponent<Image>().sprite = spriteControlOption[2];
                break;
            case 2:
                tempControlAuto.transform.GetChild(0).GetChild(0).GetComponent<Image>().color = Color.gray;
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().text = "AUTO ACCELERATION *";
                tempControlAuto.transform.GetChild(1).GetComponent<Text>().color = Color.gray;
                tempControlAuto.GetComponent<Toggle>().isOn = true;
                tempControlAuto.GetComponent<Toggle>().interactable = false;
                UserRecord.SetControlAuto(1);
                tempControlOption.GetComponent<Image>().sprite = spriteControlOption[3];
                break;
            default:
                break;
        }

        SettingArrowShowHide();
    }
    /// <summary>
    /// With option 0 only the left arrow is disabled, and with 2 only the right; option 1 enables
    /// both. Moving from 1 to 0 leaves the right arrow in the state option 1 gave it. The arrow
    /// handlers also check the range themselves.
    /// </summary>
    private void SettingArrowShowHide()
    {
        int key = UserRecord.GetControlOption();

        if (key <= 0)
        {
            arrowSettingLeft.GetComponent<Button>().interactable = false;
        }
        else if (key >= 2)
        {
            arrowSettingRight.GetComponent<Button>().interactable = false;
        }
        else
        {
            arrowSettingLeft.GetComponent<Button>().interactable = true;
            arrowSettingRight.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// A stored camera value of 0 uses sprite 0; any other value uses sprite 1.
    /// </summary>
    void SetChangeCameraUI()
    {
        if (UserRecord.GetControlCamera() == 0)
        {
            tempChangeCamera.GetComponent<Image>().sprite = spriteControlCamera[0];
        }
        else
        {
            tempChangeCamera.GetComponent<Image>().sprite = spriteControlCamera[1];
        }
    }

    /// <summary>
    /// Checks in order of priority: an open settings panel is closed first, then the teleport panel
    /// when PortManager reports both FLAG_TELE_PORT and FLAG_INPUT, and otherwise the application
    /// quits. PortManager.instance must exist whenever this runs with settings closed.
    /// </summary>
    internal void BackButtonLogic()
    {
        if (FLAG_SETTING)
        {
            BtnSettingCross();
        }
        else if (PortManager.instance.FLAG_TELE_PORT && PortManager.instance.FLAG_INPUT)
        {
            PortManager.instance.BtnTelePortCross(true);
        }
        else
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Reads the first file found in the order Session, Template, Default, parses it with LitJson,
    /// and fills the shared track data that the GamePlay scene is loaded to use.
    /// </summary>
    void LoadSession()
    {
        Constant.COUNT_LOAD += 1;
        tempLoadingBar.SetActive(true);

        string sessionPath = Application.persistentDataPath + "/Session.json";
        string templatePath = Application.persistentDataPath + "/Template.json";
        string defaultPath = Application.persistentDataPath + "/Default.json";
        string json = string.Empty;

        if (System.IO.File.Exists(sessionPath))
        {
            json = System.IO.File.ReadAllText(sessionPath);
        }
        else if (System.IO.File.Exists(templatePath))
        {
            json = System.IO.File.ReadAllText(templatePath);
        }
        else
        {
            json = System.IO.File.ReadAllText(defaultPath);
        }

        JsonData trackData = JsonMapper.ToObject(json);

        //Retrieve Node ID and respective Key here
        Constant.Id_List = new int[20];

        if (Constant.ROAD_LIST == null)
        {
            Constant.ROAD_LIST = new System.Collections.ArrayList();
        }
        // ROAD_LIST is static and survives scene loads, so it is cleared here to stop blocks from
        // an earlier race being added to the new track.
        Constant.ROAD_LIST.Clear();

        for (int i = 0; i < trackData["TrackSpriteId"].Count; i++)
        {
            Constant.Id_List[i] = int.Parse(trackData["TrackSpriteId"][i].ToString());
        }
        int _key = 0;
        int _key3D = 0;
        string _direction = string.Empty;
        bool _isRoad = true;
        int _onRoadKey = 0;
        int _onRoadRotation = 0;
        int _offRoadKey = 0;
        int _offRoadRotation = 0;
        RoadBlock instanceRB = null;

        // Skips the first and last entries of TrackNodes. Direction is read at i - 1, so
        // TrackNodes[1] pairs with Direction[0]. For example, five nodes give i = 1, 2, 3 and
        // three RoadBlocks using Direction[0] to [2].
        for (int i = 1; i < trackData["TrackNodes"].Count - 1; i++)
        {
            instanceRB = new RoadBlock();
            _key = int.Parse(trackData["TrackNodes"][i].ToString());
            // The node key goes through TrackSpriteId to find the block's 3D id; CheckIsRoad
            // classifies blocks by that id.
            _key3D = Constant.Id_List[_key];

            _direction = trackData["Direction"][i - 1].ToString();

            instanceRB.SetID(_key.ToString());
            instanceRB.SetKey3D(_key3D);
            instanceRB.SetDirection(_direction);
            // CheckIsRoad reads the 3D id and direction, so both must be set on the block before
            // this call.
            _isRoad = CheckIsRoad(instanceRB);
            instanceRB.SetIsRoad(_isRoad);

            // The hurdle arrays are indexed by node key, not by position in the path, so a key
            // that appears twice gets the same hurdles.
            _onRoadKey = int.Parse(trackData["ONROADKEY"][_key].ToString());
            _onRoadRotation = int.Parse(trackData["ONROADROTATION"][_key].ToString());
            _offRoadKey = int.Parse(trackData["OFFROADKEY"][_key].ToString());
            _offRoadRotation = int.Parse(trackData["OFFROADROTATION"][_key].ToString());

            instanceRB.SetOnRoadHurdleKey(_onRoadKey);
            instanceRB.SetOnRoadHurdleRotation(_onRoadRotation);
            instanceRB.SetOffRoadHurdleKey(_offRoadKey);
            instanceRB.SetOffRoadHurdleRotation(_offRoadRotation);
            Constant.ROAD_LIST.Add(instanceRB);

            // The first node kept, TrackNodes[1], becomes the starting node.
            if (i == 1)
            {
                Constant.StartingNodeID = _key.ToString();
            }
        }
        // The loading bar turned on at the top stays visible until the scene switch replaces the
        // menu.
        SceneManager.LoadSceneAsync("GamePlay");
    }

    /// <summary>
    /// Returns false only when the 3D id matches one of the listed ids and the direction is one of
    /// that id's two strings, a path and its reverse such as "L_R" and "R_L". Strings are compared
    /// exactly. For example, id 31 with "R_L" gives false, id 31 with "U_D" gives true, and any id
    /// not listed gives true.
    /// </summary>
    bool CheckIsRoad(RoadBlock tempRB)
    {
        bool _isRoad = true;
        // The first check names its id through Ingame.NODE_TYPE; the rest compare literal ids.
        if (tempRB.GetKey3D() == (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 30)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 31)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 33)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 34)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 35)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 36)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 37)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 38)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 39)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 40)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 41)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 42)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 43)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 44)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 45)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 46)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 47)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 48)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 49)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 50)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                _isRoad = false;
            }
        }
        // From here the pairs join a straight side with a diagonal one, such as "LD_U" and "U_LD".
        if (tempRB.GetKey3D() == 51)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 52)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 53)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 54)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 55)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 56)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 57)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 58)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 59)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 60)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 61)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 62)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 63)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 64)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 65)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 66)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 67)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 68)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 69)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 70)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 71)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 72)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 73)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 74)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                _isRoad = false;
            }
        }
        // From here the pairs join two diagonal endpoints, such as "LD_RD" and "RD_LD".
        if (tempRB.GetKey3D() == 75)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 76)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 77)
        {
            if (tempRB.GetDirection() == "LU_LD" || tempRB.GetDirection() == "LD_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 78)
        {
            if (tempRB.GetDirection() == "RU_RD" || tempRB.GetDirection() == "RD_RU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 79)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 80)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 81)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 82)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 83)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 84)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 85)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 86)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 87)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 88)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 89)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 90)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 91)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 92)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 93)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 94)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 95)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 96)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 97)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                _isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 98)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                _isRoad = false;
            }
        }
        return _isRoad;
    }

    /// <summary>
    /// Starts an asynchronous load of the named scene; the track builder, shop and planet buttons
    /// call it through StartCoroutine.
    /// </summary>
    IEnumerator LoadSceneName(string Scenename)
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(Scenename);
        while (async.isDone)
        {
            tempLoadingBar.SetActive(false);
            yield return null;
        }
    }
    #region Button Event
    /// <summary>
    /// Re-reads the mode and arena right before loading so the race uses the values stored now.
    /// </summary>
    public void BtnAttack()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        Constant.GAME_MODE = 1;
        Constant.ARENA = UserRecord.GetArena();
        LoadSession();
    }
    public void BtnSetting()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        // Raising the flag makes the back action close this panel instead of quitting.
        FLAG_SETTING = true;
        tempSetting.SetActive(true);
    }
    public void BtnSettingCross()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        FLAG_SETTING = false;
        tempSetting.SetActive(false);
    }
    /// <summary>
    /// Child 0 of the settings panel is the main page and child 1 is the name editor. The editor
    /// opens pre-filled with the saved name.
    /// </summary>
    public void BtnChangeName()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        tempInputname.text = UserRecord.GetPlayerName();
        tempSetting.transform.GetChild(0).gameObject.SetActive(false);
        tempSetting.transform.GetChild(1).gameObject.SetActive(true);
    }
    public void BtnChangeNameCross()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        tempSetting.transform.GetChild(0).gameObject.SetActive(true);
        tempSetting.transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Runs from the input field's end-edit event with the field's final text. It stores the name
    /// and returns to the main settings page, the same steps as BtnChangeNameSave.
    /// </summary>
    void SubmitName(string name)
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        UserRecord.SetPlayerName(name);
        tempSetting.transform.GetChild(0).gameObject.SetActive(true);
        tempSetting.transform.GetChild(1).gameObject.SetActive(false);
    }
    public void BtnChangeNameSave()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        UserRecord.SetPlayerName(tempInputname.text);
        tempSetting.transform.GetChild(0).gameObject.SetActive(true);
        tempSetting.transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Stores the toggle's state after the click, then refreshes the control UI. Under options 1
    /// and 2, SetControlOption forces the flag back to 1.
    /// </summary>
    public void BtnContorlAuto()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        if (tempControlAuto.GetComponent<Toggle>().isOn)
        {
            UserRecord.SetControlAuto(1);
        }
        else
        {
            UserRecord.SetControlAuto(0);
        }
        SetControlOption();
    }
    /// <summary>
    /// The guard keeps the option at 0 or above; at the edge the click does nothing and plays no
    /// sound.
    /// </summary>
    public void ArrowLeftControl()
    {
        if (UserRecord.GetControlOption() > 0)
        {
            SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
            UserRecord.SetControlOption(UserRecord.GetControlOption() - 1);
            SetControlOption();
        }

    }
    /// <summary>
    /// Caps the option at 2, the highest value SetControlOption handles.
    /// </summary>
    public void ArrowRightControl()
    {
        if (UserRecord.GetControlOption() < 2)
        {
            SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
            UserRecord.SetControlOption(UserRecord.GetControlOption() + 1);
            SetControlOption();
        }
    }
    /// <summary>
    /// Flips 0 to 1; any other stored value becomes 0.
    /// </summary>
    public void BtnChangeCamera()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        if (UserRecord.GetControlCamera() == 0)
        {
            UserRecord.SetControlCamera(1);
        }
        else
        {
            UserRecord.SetControlCamera(0);
        }
        SetChangeCameraUI();
    }
    public void BtnGarage()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        // The two Constant values are set only while help flag 3 is 0 and car 1 has lock value 1.
        // The Garage scene is loaded either way.
        if (UserRecord.GetHelp(3) == 0 && UserRecord.GetCarLock(1) == 1)
        {
            Constant.GO_TO_TRACK_BUILDER = 2;
            Constant.CAR_OPEN_INDEX = 1;
        }
        Application.LoadLevel("Garage");
    }
    public void BtnTrackBuilder()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        // Before the track builder scene loads, this enables roads for SessionManager, resets the
        // path-draw record to 0 and counts the load the same way LoadSession does.
        SessionManager.ActivateRoad = true;
        UserRecord.SetPathDraw(0);
        Constant.COUNT_LOAD += 1;
        tempLoadingBar.SetActive(true);
        StartCoroutine(LoadSceneName("DrawPath"));

    }
    public void BtnSteer()
    {
        // The steer and sound sliders are only stored here, while the music handler also tells
        // SoundManager to apply the new value at once.
        UserRecord.SetSteer(tempSteer.GetComponent<Slider>().value);
    }
    public void BtnSound()
    {
        UserRecord.SetSound(tempSound.GetComponent<Slider>().value);
    }
    public void BtnMusic()
    {
        UserRecord.SetMusic(tempMusic.GetComponent<Slider>().value);
        SoundManager.instance.SetMusic();
    }
    public void BtnShop()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        StartCoroutine(LoadSceneName("Shop"));
    }
    public void BtnLeaderBoard()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        LeaderBoard.instance.ShowLeaderBoard();
    }
    public void BtnTarget()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        LeaderBoard.instance.ShowAchievement();
    }
    public void BtnPlanet()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        StartCoroutine(LoadSceneName("PlanetView"));
    }
    public void BtnLapCount(int key)
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        // The option is saved first because LapCountLogic reads it back from UserRecord rather
        // than taking the argument.
        UserRecord.SetLapOption(key);
        LapCountLogic();
    }

    /// <summary>
    /// Once isSetLap is true, this stores the dropdown index + 4 as the lap count; for example,
    /// index 2 stores 6 laps. While it is false, the press only arms it.
    /// </summary>
    public void BtnEnterLapCount()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        if (isSetLap)
        {
            UserRecord.SetLap(tempLapDropDown.value + 4);
        }
        else
        {
            isSetLap = true;
        }
    }

    public void BtnPreDesignTrack()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        Application.LoadLevel("PreDesignTrack");
    }
    /// <summary>
    /// Steps through the tips in order, 0, then 1, then 2. The last step hides the final tip and
    /// starts a race through BtnAttack, which plays the button sound itself.
    /// </summary>
    public void BtnTips(int index)
    {
        switch (index)
        {
            case 0:
                SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
                tipsOne.SetActive(false);
                tipsTwo.SetActive(true);
                break;
            case 1:
                SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
                tipsTwo.SetActive(false);
                tipsThree.SetActive(true);
                break;
            case 2:
                tipsThree.SetActive(false);
                BtnAttack();
                break;
            default:
                break;
        }

    }
    /// <summary>
    /// Opens the support page in the system browser; the policy and terms buttons below work the
    /// same way with their own pages.
    /// </summary>
    public void BtnSupport()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        Application.OpenURL("http://www.trackgame.example/support");
    }
    public void BtnPolicy()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        Application.OpenURL("http://www.trackgame.example/privacy-policy/");
    }
    public void BtnTerms()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        Application.OpenURL("http://www.trackgame.example/terms-of-use/");
    }
    #endregion
}
