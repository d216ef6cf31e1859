/*
 * Fills the garage's weapon screens from saved progress. SetSliderData draws one slider button per
 * weapon, showing its current level, lock state, and how many purchased upgrades exceed the
 * current level. SetWeaponsInfo fills the description and info panels for one level of the weapon
 * selected in GarageEvent.instance.WEAPONS_INDEX. For each of the weapon's two stats it shows a
 * total, a "+" increment, and a price panel that depends on whether the level is already reached.
 * Both methods locate UI elements by fixed child indexes, so the prefab hierarchy must keep that
 * exact order. They also share the tempWI field as scratch data.
 */
using UnityEngine;
using UnityEngine.UI;
public class WeaponsManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so other scripts that read it in their own Awake may
    /// still find it unset.
    /// </summary>
    public static WeaponsManager instance;
    /// <summary>
    /// Needs at least weaponCount children. Each child is laid out in order as a level text, a
    /// weapon image, a title button, a lock overlay and a badge whose first child is a text.
    /// </summary>
    public Transform tempWeaponsSlider;
    public Transform tempPannelDes;
    public Transform tempPannelInfo;
    public Transform tempPannelBtn;
    /// <summary>
    /// Three sprites per weapon, one for each level 1 to 3, laid out in the order that
    /// GetWeaponsSprite indexes.
    /// </summary>
    public Sprite[] tempWeaponsSprite;
    /// <summary>
    /// Indexed by the stat key that GetFactOneTitle and GetFactTwoTitle return, the same key that
    /// GetTitle turns into a label.
    /// </summary>
    public Sprite[] tempIconSprite;
    /// <summary>
    /// Scratch reference overwritten by both SetSliderData and SetWeaponsInfo.
    /// </summary>
    WeaponsInfo tempWI;
    /// <summary>
    /// Also bounds Constant.WEAPONS_LIST access and matches the weapon indexes 0 to 9 handled by
    /// GetUnitOne and GetUnitTwo.
    /// </summary>
    int weaponCount = 10;
    void Start()
    {
        instance = this;
        SetSliderData();
    }

    internal void SetSliderData()
    {
        Transform btnTransform=null;
        int current = 0, upgrade = 0,exp=0;
        for (int i = 0; i <weaponCount ; i++)
        {
            btnTransform = tempWeaponsSlider.GetChild(i);
            tempWI = (WeaponsInfo)Constant.WEAPONS_LIST[i];
            current = UserRecord.GetWeaponsCurrent(i);
            upgrade = UserRecord.GetWeaponsUpgrade(i);
            // Levels bought but not yet reached. For example, current 1 and upgrade 3 makes the
            // badge show "2", while 0 or less hides the badge.
            exp = upgrade - current;
            // A lock value of 0 shows the overlay and disables the title button; any other value
            // unlocks it.
            if (UserRecord.GetWeaponsLock(i) == 0)
            {
                btnTransform.GetChild(3).gameObject.SetActive(true);
                btnTransform.GetChild(2).GetComponent<Button>().interactable = false;
            }
            else{
                btnTransform.GetChild(3).gameObject.SetActive(false);
                btnTransform.GetChild(2).GetComponent<Button>().interactable = true;
            }
            btnTransform.GetChild(0).GetComponent<Text>().text = "Level - "+current.ToString();
            // A current level of 0 falls outside the sprite switch and gets sprite 0.
            btnTransform.GetChild(1).GetComponent<Image>().sprite = GetWeaponsSprite(i, current);
            btnTransform.GetChild(2).GetChild(0).GetComponent<Text>().text = tempWI.GetTitle();
            if (exp > 0)
            {
                btnTransform.GetChild(4).GetChild(0).GetComponent<Text>().text = exp.ToString();
                btnTransform.GetChild(4).gameObject.SetActive(true);
            }
            else
            {
                btnTransform.GetChild(4).gameObject.SetActive(false);
            }
        }
    }



    /// <summary>
    /// btnIndex is the zero-based level slot, shown to the player as btnIndex+1 out of GetMaxLevel.
    /// </summary>
    public void SetWeaponsInfo(int btnIndex)
    {
        int currentLevel = UserRecord.GetWeaponsCurrent(GarageEvent.instance.WEAPONS_INDEX);
        bool levelOwned = false;
        tempWI = (WeaponsInfo)Constant.WEAPONS_LIST[GarageEvent.instance.WEAPONS_INDEX];
        tempPannelDes.GetChild(0).GetComponent<Image>().sprite = GetWeaponsSprite(GarageEvent.instance.WEAPONS_INDEX, btnIndex + 1);
        tempPannelDes.GetChild(1).GetComponent<Text>().text = tempWI.GetDes(btnIndex);
        tempPannelInfo.GetChild(0).GetChild(0).GetComponent<Text>().text = tempWI.GetTitle();
        tempPannelInfo.GetChild(0).GetChild(1).GetComponent<Text>().text = (btnIndex + 1) + " / " + tempWI.GetMaxLevel();
        tempPannelInfo.GetChild(1).GetComponent<Text>().text = GetTitle(tempWI.GetFactOneTitle());
        tempPannelInfo.GetChild(1).GetChild(0).GetChild(1).GetComponent<Image>().sprite = tempIconSprite[tempWI.GetFactOneTitle()];
        tempPannelInfo.GetChild(2).GetComponent<Text>().text = GetTitle(tempWI.GetFactTwoTitle());
        tempPannelInfo.GetChild(2).GetChild(0).GetChild(1).GetComponent<Image>().sprite = tempIconSprite[tempWI.GetFactTwoTitle()];
        // Three cases follow. Levels below current are owned, so the increment rows and both price
        // panels are hidden. The slot equal to current, when upgrade is higher, shows child 3 with
        // the price. Any other slot shows child 4 with the price. Example: with current 2 and
        // upgrade 3, slot 2 uses child 3; with upgrade 2 it uses child 4.
        if (btnIndex < UserRecord.GetWeaponsCurrent(GarageEvent.instance.WEAPONS_INDEX))
        {
            tempPannelInfo.GetChild(1).GetChild(1).gameObject.SetActive(false);
            tempPannelInfo.GetChild(2).GetChild(1).gameObject.SetActive(false);
            tempPannelInfo.GetChild(3).gameObject.SetActive(false);
            tempPannelInfo.GetChild(4).gameObject.SetActive(false);
            levelOwned = true;
        }
        else
        {
            if (btnIndex == UserRecord.GetWeaponsCurrent(GarageEvent.instance.WEAPONS_INDEX) && btnIndex < UserRecord.GetWeaponsUpgrade(GarageEvent.instance.WEAPONS_INDEX))
            {
                tempPannelInfo.GetChild(3).gameObject.SetActive(true);
                tempPannelInfo.GetChild(4).gameObject.SetActive(false);
                tempPannelInfo.GetChild(3).GetChild(1).GetComponent<Text>().text = tempWI.GetPrice(btnIndex + 1);
            }
            else
            {
                tempPannelInfo.GetChild(3).gameObject.SetActive(false);
                tempPannelInfo.GetChild(4).gameObject.SetActive(true);
                tempPannelInfo.GetChild(4).GetChild(1).GetComponent<Text>().text = tempWI.GetPrice(btnIndex + 1);
            }
            tempPannelInfo.GetChild(1).GetChild(1).gameObject.SetActive(true);
            tempPannelInfo.GetChild(2).GetChild(1).gameObject.SetActive(true);
        }
        string unittOne = GetUnitOne(GarageEvent.instance.WEAPONS_INDEX);
        string unitTwo = GetUnitTwo(GarageEvent.instance.WEAPONS_INDEX);
        int totalOne=0, totalTwo=0;
        // Owned slots show totals through level btnIndex+1 with the flag true; other slots show
        // totals at btnIndex with the flag false. A total of zero or less shows " Nil" instead of
        // a number and unit.
        if (levelOwned)
        {
            totalOne = tempWI.GetTotalFactOne(btnIndex+1, true);
            totalTwo = tempWI.GetTotalFactTwo(btnIndex+1, true);
            if (totalOne<=0)
            {
                tempPannelInfo.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = " Nil";
            }
            else
            {
                tempPannelInfo.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = " " + tempWI.GetTotalFactOne(btnIndex+1,true).ToString() + unittOne;
            }
            if (totalTwo <= 0)
            {
                tempPannelInfo.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = " Nil";
            }
            else
            {
                tempPannelInfo.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = " " + tempWI.GetTotalFactTwo(btnIndex+1, true).ToString() + unitTwo;
            }
        }
        else
        {
            totalOne = tempWI.GetTotalFactOne(btnIndex, false);
            totalTwo = tempWI.GetTotalFactTwo(btnIndex, false);
            if (totalOne <= 0)
            {
                tempPannelInfo.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = " Nil";
            }
            else
            {
                tempPannelInfo.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = " " + tempWI.GetTotalFactOne(btnIndex, false).ToString() + unittOne;
            }
            if (totalTwo <= 0)
            {
                tempPannelInfo.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = " Nil";
            }
            else
            {
                tempPannelInfo.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = " " + tempWI.GetTotalFactTwo(btnIndex, false).ToString() + unitTwo;
            }
        }

        // The increment rows are recomputed from the unowned totals in every case. They also
        // decide which effect images EffectLogic enables, although the rows stay hidden for owned
        // slots.
        totalOne = tempWI.GetTotalFactOne(btnIndex, false);
        totalTwo = tempWI.GetTotalFactTwo(btnIndex, false);

        if (totalOne<=0)
        {
            tempPannelInfo.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().text = " Nil";
        }
        else
        {
            // Shows the gain of the next level with its unit, e.g. "+3 sec.".
            tempPannelInfo.GetChild(1).GetChild(1).GetChild(1).GetComponent<Text>().text = "+" + tempWI.GetFactOne(btnIndex+1) + unittOne;
        }
        if (totalTwo <= 0)
        {
            tempPannelInfo.GetChild(2).GetChild(1).GetChild(1).GetComponent<Text>().text = " Nil";
        }
        else
        {
            tempPannelInfo.GetChild(2).GetChild(1).GetChild(1).GetComponent<Text>().text = "+" + tempWI.GetFactTwo(btnIndex+1) + unitTwo;
        }
        EffectLogic(totalOne, totalTwo);
    }

    /// <summary>
    /// Turns each stat's increment image on only when that stat's total is positive.
    /// </summary>
    void EffectLogic(int totalOne,int totalTwo)
    {
        if (totalOne>0)
        {
            tempPannelInfo.GetChild(1).GetChild(1).GetChild(0).GetComponent<Image>().enabled = true;
        }
        else
        {
            tempPannelInfo.GetChild(1).GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
        }
        if (totalTwo > 0)
        {
            tempPannelInfo.GetChild(2).GetChild(1).GetChild(0).GetComponent<Image>().enabled = true;
        }
        else
        {
            tempPannelInfo.GetChild(2).GetChild(1).GetChild(0).GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// Sets the two stat icons on any panel that has the info panel's layout, using the same path
    /// as in SetWeaponsInfo.
    /// </summary>
    void SetIconForInfoPannel(Transform tempPannel,int indexOne,int indexTwo)
    {
        tempPannel.GetChild(1).GetChild(0).GetChild(1).GetComponent<Image>().sprite = tempIconSprite[indexOne];
        tempPannel.GetChild(2).GetChild(0).GetChild(1).GetComponent<Image>().sprite = tempIconSprite[indexTwo];
    }

    /// <summary>
    /// Maps a weapon index to the unit suffix of its first stat. The returned text is appended
    /// directly after the number, so " sec." gives "5 sec." and an empty string gives a bare
    /// number. Indexes outside 0 to 9 return "Nil".
    /// </summary>
    string GetUnitOne(int index)
    {
        string returnValue = "Nil";
        switch (index)
        {
            case 0:
                returnValue = " sec.";
                break;
            case 1:
                returnValue = " sec.";
                break;
            case 2:
                returnValue = " units";
                break;
            case 3:
                returnValue = string.Empty;
                break;
            case 4:
                returnValue= string.Empty;
                break;
            case 5:
                returnValue = string.Empty;
                break;
            case 6:
                returnValue = " sec.";
                break;
            case 7:
                returnValue = string.Empty;
                break;
            case 8:
                returnValue = string.Empty;
                break;
            case 9:
                returnValue = string.Empty;
                break;
        }
        return returnValue;
    }


    /// <summary>
    /// Maps a weapon index to the unit suffix of its second stat. Suffixes that start with "/"
    /// attach with no space, e.g. "20/sec.". Indexes outside 0 to 9 return "Nil".
    /// </summary>
    string GetUnitTwo(int index)
    {
        string returnValue = "Nil";
        switch (index)
        {
            case 0:
                returnValue = " mph";
                break;
            case 1:
                returnValue = " sec.";
                break;
            case 2:
                returnValue = "/sec.";
                break;
            case 3:
                returnValue = "/mine";
                break;
            case 4:
                returnValue = "/spike";
                break;
            case 5:
                returnValue = string.Empty;
                break;
            case 6:
                returnValue = "/sec.";
                break;
            case 7:
                returnValue = "/hit";
                break;
            case 8:
                returnValue = "/hit";
                break;
            case 9:
                returnValue = " sec.";
                break;
        }
        return returnValue;
    }

    /// <summary>
    /// Turns a stat key from 0 to 8 into its label. Any other key returns an empty string.
    /// </summary>
    public string GetTitle(int key)
    {
        string returnValue=string.Empty;
        switch (key)
        {
            case 0:
                returnValue = "Power";
                break;
            case 1:
                returnValue = "Power Hits";
                break;
            case 2:
                returnValue = "Speed";
                break;
            case 3:
                returnValue = "Timer";
                break;
            case 4:
                returnValue = "Range";
                break;
            case 5:
                returnValue = "Target";
                break;
            case 6:
                returnValue = "Fire";
                break;
            case 7:
                returnValue = "Damage";
                break;
            case 8:
                returnValue = "Count";
                break;
        }
        return returnValue;
    }

    /// <summary>
    /// Picks sprite index*3 plus upgrade-1. For example, weapon 2 at level 3 gives sprite 8. An
    /// upgrade outside 1 to 3 gives sprite 0.
    /// </summary>
    public Sprite GetWeaponsSprite(int index, int upgrade)
    {
        int spriteIndex = 0;
        switch (upgrade)
        {
            case 1:
                spriteIndex = index * 3;
                break;
            case 2:
                spriteIndex = (index * 3) + 1;
                break;
            case 3:
                spriteIndex = (index * 3) + 2;
                break;
        }
       return tempWeaponsSprite[spriteIndex];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
