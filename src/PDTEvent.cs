/*
 * Runs the predesigned-track selection screen: on Start it registers the singleton, styles fifteen
 * track buttons from each track's rank and lock state, and starts background music. InitTrack
 * stores each rank in Constant.PD_TRACK_RANK before LightIndex reads it back to pick a light
 * sprite. A button press goes to BtnLoadPredesignTrack, which sets arena, game mode and level in
 * Constant. LoadPredesignTrack then parses the track's JSON text asset into RoadBlock objects in
 * Constant.ROAD_LIST, with CheckIsRoad flagging certain key and direction pairs as not road, and
 * starts loading the GamePlay scene.
 */
using LitJson;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PDTEvent : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays unset until Start has run on this component.
    /// </summary>
    public static PDTEvent instance;
    /// <summary>
    /// Parent of the track buttons; InitTrack reads its children 0 to 14 by index, one per track.
    /// </summary>
    public Transform tempTrack;

    /// <summary>
    /// Hidden at the end of InitTrack and shown again when a track button is pressed.
    /// </summary>
    public Transform tempLoadingBar;

    /// <summary>
    /// Indexed by LightIndex, which only returns 0, 1 or 2, so three sprites are read.
    /// </summary>
    public Sprite[] spriteLight;

    /// <summary>
    /// SoundManager.instance must already exist when this runs, since PlayBGM is called on it
    /// directly after the buttons are set up.
    /// </summary>
    void Start()
    {
        instance = this;
        InitTrack();
        SoundManager.instance.PlayBGM(false);
    }

    /// <summary>
    /// For each of the fifteen tracks, computes the rank through TrackRank and caches it in
    /// Constant.PD_TRACK_RANK. It then tints the button gray and disables it when UserRecord
    /// reports the track locked, or tints it white and enables it otherwise.
    /// </summary>
    void InitTrack()
    {
        Transform track = null;
        for (int i = 0; i < 15; i++)
        {
            track = tempTrack.GetChild(i);
            // Must be written before LightIndex(i) on the next line, which reads the rank back
            // from this array rather than taking it as an argument.
            Constant.PD_TRACK_RANK[i] = TrackRank.instance.CalculateTrackRankUpgrade(true, i);

            int lightIndex = LightIndex(i);

            // A lock value of 0 takes the gray branch; any other value counts as unlocked.
            if (UserRecord.GetTrackLock(i) == 0)
            {
                track.GetComponent<Image>().color = Color.gray;
                // Both branches set the same sprite and fill amount; only the tint, child 0's
                // visibility and the button's interactable flag differ.
                track.GetChild(1).GetComponent<Image>().sprite = spriteLight[lightIndex];
                track.GetChild(1).GetComponent<Image>().color = Color.gray;
                track.GetChild(2).GetComponent<Image>().color = Color.gray;
                track.GetChild(2).GetChild(0).GetComponent<Image>().color = Color.gray;
                // fillAmount takes the rank directly; Unity clamps it to the 0 to 1 range.
                track.GetChild(2).GetChild(0).GetComponent<Image>().fillAmount = Constant.PD_TRACK_RANK[i];
                track.GetChild(2).GetChild(1).GetComponent<Image>().color = Color.gray;
                // Child 0 is shown only for locked tracks and hidden in the unlocked branch.
                track.GetChild(0).gameObject.SetActive(true);
                track.GetComponent<Button>().interactable = false;
            }
            else
            {
                track.GetComponent<Image>().color = Color.white;
                track.GetChild(1).GetComponent<Image>().sprite = spriteLight[lightIndex];
                track.GetChild(1).GetComponent<Image>().color = Color.white;
                track.GetChild(2).GetComponent<Image>().color = Color.white;
                track.GetChild(2).GetChild(0).GetComponent<Image>().color = Color.white;
                track.GetChild(2).GetChild(0).GetComponent<Image>().fillAmount = Constant.PD_TRACK_RANK[i];
                track.GetChild(2).GetChild(1).GetComponent<Image>().color = Color.white;
                track.GetChild(0).gameObject.SetActive(false);
                track.GetComponent<Button>().interactable = true;
            }
        }
        // Runs once, after every one of the fifteen buttons is set up.
        tempLoadingBar.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reads the chosen track's JSON into Constant.Id_List and Constant.ROAD_LIST, records the
    /// starting node, then starts loading GamePlay. The parsing runs synchronously in the calling
    /// frame, before the scene load is requested.
    /// </summary>
    void LoadPredesignTrack(int TrackIndex)
    {
        // Incremented on every load, before any parsing.
        Constant.COUNT_LOAD++;

        // The asset name comes from Constant.PD_TRACK at the same index the button passed in,
        // under the Resources path "Track/".
        TextAsset txt = Resources.Load<TextAsset>("Track/" + Constant.PD_TRACK[TrackIndex]);

        JsonData jsonvale = JsonMapper.ToObject(txt.text);

        // Reallocated on every load, so ids from a previous track never carry over; entries past
        // TrackSpriteId's count stay 0.
        Constant.Id_List = new int[20];

        // Created lazily and then cleared, so a second load replaces rather than appends to the
        // previous track's blocks.
        if (Constant.ROAD_LIST == null)
        {
            Constant.ROAD_LIST = new ArrayList();
        }

        Constant.ROAD_LIST.Clear();

        // Id_List[k] holds the k-th TrackSpriteId value, which later turns a node key into its
        // key3D.
        for (int i = 0; i < jsonvale["TrackSpriteId"].Count; i++)
        {
            Constant.Id_List[i] = int.Parse(jsonvale["TrackSpriteId"][i].ToString());
        }

        int key = 0;
        int key3D = 0;
        string dir = string.Empty;

        bool isRoad = true;

        int tempOnHurdle = 0;
        int tempOnRot = 0;

        int tempOffHurdle = 0;
        int tempOffRot = 0;

        RoadBlock roadBlock = null;

        // Starts at 1 and stops before the last index, so the first and last nodes never become
        // blocks; for 5 nodes, i runs 1, 2, 3 and three blocks are added.
        for (int i = 1; i < jsonvale["TrackNodes"].Count - 1; i++)
        {
            roadBlock = new RoadBlock();

            key = int.Parse(jsonvale["TrackNodes"][i].ToString());

            // Example: if the node key is 3 and TrackSpriteId[3] is 31, key3D becomes 31.
            key3D = Constant.Id_List[key];

            // Direction is offset by one from TrackNodes, so Direction[0] belongs to
            // TrackNodes[1], the first block built.
            dir = jsonvale["Direction"][i - 1].ToString();

            roadBlock.SetID(key.ToString());
            roadBlock.SetKey3D(key3D);
            roadBlock.SetDirection(dir);

            // Key3D and direction must be set on the block before this call, since CheckIsRoad
            // reads both from it.
            isRoad = CheckIsRoad(roadBlock);

            roadBlock.SetIsRoad(isRoad);

            // The four hurdle arrays are indexed by the node key, not by the loop position, so
            // nodes sharing a key get the same hurdle data.
            tempOnHurdle = int.Parse(jsonvale["ONROADKEY"][key].ToString());
            tempOnRot = int.Parse(jsonvale["ONROADROTATION"][key].ToString());

            tempOffHurdle = int.Parse(jsonvale["OFFROADKEY"][key].ToString());
            tempOffRot = int.Parse(jsonvale["OFFROADROTATION"][key].ToString());

            roadBlock.SetOnRoadHurdleKey(tempOnHurdle);
            roadBlock.SetOnRoadHurdleRotation(tempOnRot);

            roadBlock.SetOffRoadHurdleKey(tempOffHurdle);
            roadBlock.SetOffRoadHurdleRotation(tempOffRot);

            Constant.ROAD_LIST.Add(roadBlock);

            // The first block added gives the starting node id, stored as a string like the block
            // ids.
            if (i == 1)
            {
                Constant.StartingNodeID = key.ToString();
            }
        }
        // Called only after ROAD_LIST is complete, so GamePlay starts from the full list; the call
        // returns without waiting for the scene.
        SceneManager.LoadSceneAsync("GamePlay");
    }

    /// <summary>
    /// Buckets the cached rank with inclusive upper bounds: 0.27 gives 0, 0.3 gives 1, 0.54 gives
    /// 1, 0.6 gives 2. A negative rank fails both tests and also gives 2.
    /// </summary>
    int LightIndex(int index)
    {
        int result = 0;
        float rank = Constant.PD_TRACK_RANK[index];

        if (rank >= 0.0f && rank <= 0.27f)
        {
            result = 0;
        }
        else if (rank > 0.27f && rank <= 0.54f)
        {
            result = 1;
        }
        else
        {
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Starts true and can only switch to false: each check tests one key3D value against both
    /// orderings of a direction string, so a block is not road only when its key3D and direction
    /// match a listed pair. Checks never reset result, so their order does not change the outcome.
    /// Directions are compared as exact, case-sensitive strings.
    /// </summary>
    bool CheckIsRoad(RoadBlock tempRB)
    {
        bool result = true;

        // This key comes from the Ingame.NODE_TYPE enum; every other check compares against a
        // literal number.
        if (tempRB.GetKey3D() == (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        // Keys 30 to 50 use direction pairs whose two tokens have the same length, such as L_R,
        // U_D, LD_RU or LU_RD.
        if (tempRB.GetKey3D() == 30)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 31)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 33)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 34)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 35)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 36)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 37)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 38)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 39)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 40)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 41)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 42)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 43)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 44)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 45)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 46)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 47)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 48)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 49)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 50)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                result = false;
            }
        }

        // Keys 51 to 70 pair a one-letter token with a two-letter token, such as LD_U or L_RD.
        if (tempRB.GetKey3D() == 51)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 52)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 53)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 54)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 55)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 56)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 57)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 58)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 59)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 60)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 61)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 62)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 63)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 64)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 65)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 66)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 67)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 68)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 69)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 70)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                result = false;
            }
        }

        // Keys 71 to 74 go back to two-letter tokens on both sides, as in LD_RU and LU_RD.
        if (tempRB.GetKey3D() == 71)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 72)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 73)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 74)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                result = false;
            }
        }

        // Keys 75 to 94 use pairs whose two tokens share one letter, such as LD_RD, LU_RU, LU_LD
        // or RU_RD.
        if (tempRB.GetKey3D() == 75)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 76)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 77)
        {
            if (tempRB.GetDirection() == "LU_LD" || tempRB.GetDirection() == "LD_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 78)
        {
            if (tempRB.GetDirection() == "RU_RD" || tempRB.GetDirection() == "RD_RU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 79)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 80)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 81)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 82)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 83)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 84)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 85)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 86)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 87)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 88)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 89)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 90)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 91)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 92)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 93)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 94)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                result = false;
            }
        }

        // Keys 95 to 98 use mixed pairs again; any key3D not listed in this method keeps result
        // true.
        if (tempRB.GetKey3D() == 95)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 96)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 97)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                result = false;
            }
        }

        if (tempRB.GetKey3D() == 98)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                result = false;
            }
        }

        // Example: key3D 31 with direction R_L returns false, while key3D 31 with U_D returns
        // true.
        return result;
    }

    /// <summary>
    /// Plays the button sound, then starts loading Home without waiting; nothing in Constant is
    /// reset first.
    /// </summary>
    public void BtnHome()
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        SceneManager.LoadSceneAsync("Home");
    }

    /// <summary>
    /// Called by the track buttons with the track's index; it sets Constant.ARENA, GAME_MODE and
    /// PDT_LEVEL before LoadPredesignTrack requests the scene, so they are in place when GamePlay
    /// loads.
    /// </summary>
    public void BtnLoadPredesignTrack(int trackIndex)
    {
        SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
        // Shown before the synchronous JSON parse; InitTrack hides it when this screen starts
        // again.
        tempLoadingBar.gameObject.SetActive(true);

        // Groups tracks in threes, so ARENA equals trackIndex / 3 for 0 to 14: index 7 gives arena
        // 2. Any other index leaves ARENA at its previous value.
        switch (trackIndex)
        {
            case 0:
            case 1:
            case 2:
                Constant.ARENA = 0;
                break;
            case 3:
            case 4:
            case 5:
                Constant.ARENA = 1;
                break;
            case 6:
            case 7:
            case 8:
                Constant.ARENA = 2;
                break;
            case 9:
            case 10:
            case 11:
                Constant.ARENA = 3;
                break;
            case 12:
            case 13:
            case 14:
                Constant.ARENA = 4;
                break;
        }

        // Set to 2 for every track index, including those the switch does not match.
        Constant.GAME_MODE = 2;

        Constant.PDT_LEVEL = trackIndex;

        LoadPredesignTrack(trackIndex);
    }
}
