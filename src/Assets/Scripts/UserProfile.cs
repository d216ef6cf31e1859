/*
 * Fills a profile popup from the stored player record and shared static settings when the scene
 * starts, writing each value into a fixed child position under tempPopup. Start registers the
 * instance, raises two static flags and wires the close button. Closing unloads the scene, lowers
 * those flags and asks the main HUD to refresh the player name. BtnChangeName saves an edited
 * name, or restores the stored one when the field is left empty. The popup is addressed by child
 * indexes, so reordering its children changes which value lands where.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UserProfile : MonoBehaviour {

    /// <summary>
    /// Static reference assigned in Start, so other scripts can reach the open profile.
    /// </summary>
    public static UserProfile instance;
    public Button tempBtnCross;
    /// <summary>
    /// Indexed by Constant.ARENA, so it needs a sprite for every arena index that can be selected.
    /// </summary>
    public Sprite[] spritePlanet;
    public Transform tempPopup;
    public InputField tempUserName;

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
    void Start () {
        instance = this;
        // Both flags stay raised while the profile is open and are cleared again in
        // BtnUserProfileCross.
        Constant.FLAG_USER_PROFILE = true;
        Constant.NO_COIN_SHOW = true;
        SetUserProfile ();

        tempBtnCross.onClick.AddListener (
            delegate {
                BtnUserProfileCross();
            }
        );
	}

    private void SetUserProfile () {
        // The avatar is replaced only when a picture is stored; otherwise the image already on the
        // popup stays.
        if (Constant.USER_PIC != null) {
            tempPopup.GetChild (2).GetChild (0).GetComponent<Image>().sprite = Constant.USER_PIC;
        }
        tempUserName.text = UserRecord.GetPlayerName ();
        tempPopup.GetChild (2).GetChild (3).GetComponent<Text>().text = UserRecord.GetTrophy ().ToString ();


        //ARENA
        tempPopup.GetChild (3).GetChild (0).GetComponent<Image> ().sprite = spritePlanet [Constant.ARENA];
        tempPopup.GetChild (3).GetChild (1).GetComponent<Text> ().text = Constant.ARENA_TITLE [Constant.ARENA];
        float mt;
        // Arena indexes 0 to 4 each read their own stored length; any other value falls through to
        // zero and shows 0.00 miles.
        switch (Constant.ARENA) {
            case 0:
                    mt = UserRecord.GetGreenLength ();
                    break;
            case 1:
                    mt = UserRecord.GetWaterLength ();
                    break;
            case 2:
                    mt = UserRecord.GetDesertLength ();
                    break;
            case 3:
                    mt = UserRecord.GetLavaLength ();
                    break;
            case 4:
                    mt = UserRecord.GetMoonLength ();
                    break;
            default:
                    mt = 0f;
                    break;
        }
        // The stored length is divided by 1000 and printed with two decimals, so 2500 becomes
        // "2.50 miles". Rich-text colour tags colour the label and the value differently.
        tempPopup.GetChild (3).GetChild (2).GetComponent<Text> ().text = "<Color=#FCFC20FF>Length:\n</Color><Color=#FFFFFFFF>" + (mt/1000f).ToString("F2") + " miles</Color>";


        //LEVEL------------------------------------------
        int lvl = UserRecord.GetGameLavel();
        // The level value indexes LEVEL_TITLE directly, so the table needs an entry for every
        // level the record can return.
        tempPopup.GetChild (4).GetChild (1).GetComponent<Text> ().text = "<Color=#FCFC20FF><Size=32>" + lvl + "</Size></Color><Color=#FFFFFFFF><Size=12>\n" + Constant.LEVEL_TITLE [lvl] + "</Size></Color>";

        //WON---------------------------------------
        tempPopup.GetChild (5).GetChild (1).GetComponent<Text> ().text = "       " + UserRecord.GetTotalWon ();

        //LOST--------------------------------------
        tempPopup.GetChild (6).GetChild (1).GetComponent<Text> ().text = "       " + UserRecord.GetTotalLost ();

        //PERFECTRUN---------------------------------
        tempPopup.GetChild (7).GetChild (1).GetComponent<Text> ().text = "        " + UserRecord.GetPerfactRun ();

        //TOTAL DISTANCE------------------------------
        string totalCurrentDistance = (UserRecord.GetCrtTrackLength () / 1000f).ToString ("F2");
        // Uses the same divide-by-1000, two-decimal conversion as the arena length.
        tempPopup.GetChild (8).GetChild (1).GetComponent<Text> ().text = "       " + totalCurrentDistance + " miles";

        //MAX ATTACk-----------------------------------
        tempPopup.GetChild (9).GetChild (1).GetComponent<Text> ().text = "       " + (UserRecord.GetHighAttack () *100f).ToString("F2") + " %";

        //TOTAL KILL-------------------------------------
        tempPopup.GetChild (10).GetChild (1).GetComponent<Text> ().text = "       " + UserRecord.GetTotalKill ();

        //TROPHY---------------------------------------
        tempPopup.GetChild (11).GetChild (1).GetComponent<Text> ().text = "       " + UserRecord.GetHighTrophy ();

        //MAX USED WEAPON------------------------------
        tempPopup.GetChild (12).GetChild (1).GetComponent<Text> ().text = "       " + MostUseWeaponLogic();

        //MAX USED Car------------------------------
        tempPopup.GetChild (13).GetChild (1).GetComponent<Text> ().text = "       " + Constant.CAR_TITLE[UserRecord.GetUserCar()];

    }

    /// <summary>
    /// Returns the title of the weapon with the highest use count across slots 0 to 9, or "-" when
    /// none has been used. Only a strictly greater count replaces the current maximum, so ties go
    /// to the lowest index. For example, counts of 0, 3, 3 in the first three slots pick slot 1.
    /// </summary>
    string MostUseWeaponLogic()
    {
        string mostUseWeapon = "-";
        int[] tempUseW = new int[10];

        for(int i=0;i< 10; i++)
        {
            tempUseW[i] = UserRecord.GetWeaponsUse(i);
        }

        int maxUse = tempUseW[0];
        int indexVar=0;
        for (int j = 1; j < 10; j++)
        {
            if(tempUseW[j]> maxUse)
            {
                maxUse = tempUseW[j];
                indexVar = j;
            }

        }

        // When every count is zero, indexVar is still 0, and this check keeps "-" instead of
        // naming weapon 0.
        if(maxUse>0)
        {
            mostUseWeapon = Constant.WEAPONS_TITLE[indexVar];
        }

       
        return mostUseWeapon;
    } 

    /// <summary>
    /// Clears the flags set in Start, then refreshes the HUD so a name changed here shows there.
    /// </summary>
    internal void BtnUserProfileCross () {
        SceneManager.UnloadScene ("UserProfile");
        Constant.NO_COIN_SHOW = false;
        Constant.FLAG_USER_PROFILE = false;
        MainHud.instance.SetPlayerName ();
    }

    public void BtnChangeName () {
        // An empty field reverts to the stored name instead of saving a blank one.
        if (tempUserName.text.Equals (string.Empty)) {
            tempUserName.text = UserRecord.GetPlayerName();
        } else {
            UserRecord.SetPlayerName (tempUserName.text);
        }
    }
}
