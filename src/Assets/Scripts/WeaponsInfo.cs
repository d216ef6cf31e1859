/*
 * Stores one weapon's per-level data. It parses semicolon-separated strings into parallel arrays,
 * and the description string sets how many levels there are. Price, exp and fact getters turn a
 * level number into an array index through SetIndex, while GetDes uses the index as given. The two
 * total methods add up the numeric fact values for the levels reached so far.
 */
using UnityEngine;
public class WeaponsInfo : MonoBehaviour
{
    private string title;
    private int factOneTitle;
    private int factTwoTitle;
    private string[] des;
    private string[] price;
    private string[] exp;
    private string[] factOne;
    private string[] factTwo;
    private int maxLevel;


    /// <summary>
    /// Each string other than des must split into at least as many segments as des, or copying
    /// throws IndexOutOfRangeException. StringSplitOptions.None keeps empty segments, so a trailing
    /// ";" adds an empty level.
    /// </summary>
    public WeaponsInfo(
        string title,
        string des,
        string price,
        string exp,
        int factOneTitle,
        int factTwoTitle,
        string factOne,
        string factTwo)
    {
        this.title = title;
        this.factOneTitle = factOneTitle;
        this.factTwoTitle = factTwoTitle;
        string[] des_tmp = des.Split(new string[] { ";" }, System.StringSplitOptions.None);
        string[] price_tmp = price.Split(new string[] { ";" }, System.StringSplitOptions.None);
        string[] exp_tmp = exp.Split(new string[] { ";" }, System.StringSplitOptions.None);
        string[] factOne_tmp = factOne.Split(new string[] { ";" }, System.StringSplitOptions.None);
        string[] factTwo_tmp = factTwo.Split(new string[] { ";" }, System.StringSplitOptions.None);
        // For example, des "a;b;c" gives three levels.
        int size = des_tmp.Length;
        maxLevel = size;
        this.des = new string[size];
        this.price = new string[size];
        this.exp = new string[size];
        this.factOne = new string[size];
        this.factTwo = new string[size];
        for (int i = 0; i < size; i++)
        {
            this.des[i] = des_tmp[i];
            this.price[i] = price_tmp[i];
            this.exp[i] = exp_tmp[i];
            this.factOne[i] = factOne_tmp[i];
            this.factTwo[i] = factTwo_tmp[i];
        }
    }

    public int GetMaxLevel()
    {
        return maxLevel;
    }

    public string GetTitle()
    {
        return title;
    }

    /// <summary>
    /// Uses the index as given, so index 0 is the first entry here but index 1 is the first entry
    /// in GetPrice.
    /// </summary>
    public string GetDes(int index)
    {
        return des[index];
    }

    public string GetPrice(int index)
    {
        index = SetIndex(index);
        return price[index];
    }

    public string GetExp(int index)
    {
        index = SetIndex(index);
        return exp[index];
    }

    public int GetFactOneTitle()
    {
        return factOneTitle;
    }

    public int GetFactTwoTitle()
    {
        return factTwoTitle;
    }

    public string GetFactOne(int index)
    {
        index = SetIndex(index);
        return factOne[index];
    }

    public string GetFactTwo(int index)
    {
        index = SetIndex(index);
        return factTwo[index];
    }

    /// <summary>
    /// Both flag branches add the first max(index, 1) entries. For example, with factOne "10;20;30"
    /// and index 2, either branch gives 10 + 20 = 30. int.Parse throws if an entry is not an
    /// integer.
    /// </summary>
    public int GetTotalFactOne(int index,bool flag)
    {
        int returnValue = 0;
        if (flag)
        {
            index = SetIndex(index);
            for (int i = 0; i <= index; i++)
            {
                returnValue += int.Parse(factOne[i]);
            }
        }
        else
        {
            if (index == 0)
            {
                returnValue = int.Parse(factOne[0]);
            }
            else
            {
                for (int i = 0; i <= (index - 1); i++)
                {
                    returnValue += int.Parse(factOne[i]);
                }
            }
        }
        return returnValue;
    }


    /// <summary>
    /// Same summing as GetTotalFactOne, applied to factTwo.
    /// </summary>
    public int GetTotalFactTwo(int index, bool flag)
    {
        int returnValue = 0;
        if (flag)
        {
            index = SetIndex(index);
            for (int i = 0; i <= index; i++)
            {
                returnValue += int.Parse(factTwo[i]);
            }
        }
        else
        {
            if (index == 0)
            {
                returnValue = int.Parse(factTwo[0]);
            }
            else
            {
               for (int i = 0; i <= (index-1); i++)
                {
                    returnValue += int.Parse(factTwo[i]);
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Converts a 1-based level to a 0-based index and treats 0 like 1: 3 becomes 2, 1 becomes 0,
    /// and 0 stays 0.
    /// </summary>
    private int SetIndex(int index)
    {
        if (index == 0)
        {
            return index;
        }
        return (index - 1);
    }
}
