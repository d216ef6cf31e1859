/*
 * Holds one hurdle's per-level stats, parsed from semicolon-separated strings into parallel arrays
 * where entry i belongs to level i+1. Getters take a 1-based level and turn it into an array index
 * through SetIndex. The GetTotal methods add up a stat from level 1 through the given level.
 * InitSprite and GetLevel read the current level from UserRecord, picking the on-road or off-road
 * record by isOnRoad, so uID and isOnRoad must be set before Start runs.
 */
using UnityEngine;

public class Hurdle : MonoBehaviour {
    public int uID;
    public bool isOnRoad;
    /// <summary>
    /// Number of levels, equal to the number of entries in the description string.
    /// </summary>
    private int maxLevel;
    private int level;

    private string type;//타입
    private string[] title;//이름
    private string[] des;//설명
    private string[] hitPoint;

    private string[] range;//범위

    private string[] price;
    private string[] damage;
    private string target;
    private string[] speed;
    private string[] exp;
    private string[] count;

    public bool isOption;




    /// <summary>
    /// Each per-level string is split on ';', and the description's entry count sets the level
    /// count. For example, des "a;b;c" gives maxLevel 3. Every other per-level string needs at
    /// least that many entries or the copy loop throws, and any extra entries are dropped. The
    /// level passed in is stored, but GetLevel later overwrites it from UserRecord.
    /// </summary>
    public Hurdle(int uID, int level, string title, string type, string des, string hitPoint, string range, string price,
        string damage, string target, string speed, string exp, string count, bool isOnRoad) {
        this.uID = uID;
        this.level = level;
        this.type = type;
        this.target = target;
        this.isOnRoad = isOnRoad;

        string[] Temp_title = title.Split(';');
        string[] Temp_des = des.Split(';');
        string[] Temp_hitPonit = hitPoint.Split(';');
        string[] Temp_range = range.Split(';');
        string[] Temp_price = price.Split(';');
        string[] Temp_damage = damage.Split(';');
        string[] Temp_speed = speed.Split(';');
        string[] Temp_exp = exp.Split(';');
        string[] Temp_count = count.Split(';');

        int size = Temp_des.Length;//String의 갯수만큼 배열의 길이를 초기화 해준다.
        maxLevel = size;

        this.title = new string[size];
        this.des = new string[size];
        this.hitPoint = new string[size];
        this.range = new string[size];
        this.price = new string[size];
        this.damage = new string[size];
        this.speed = new string[size];
        this.exp = new string[size];
        this.count = new string[size];

        for (int i = 0; i < size; i++) {
            this.title[i] = Temp_title[i];
            this.des[i] = Temp_des[i];
            this.hitPoint[i] = Temp_hitPonit[i];
            this.range[i] = Temp_range[i];
            this.price[i] = Temp_price[i];
            this.damage[i] = Temp_damage[i];
            this.speed[i] = Temp_speed[i];
            this.exp[i] = Temp_exp[i];
            this.count[i] = Temp_count[i];
        }
    }

    // Start is called before the first frame update
    void Start() {
        InitSprite();
    }

    public void InitSprite() {
        // The Animator trigger is named by the current level number as text, so level 2 fires
        // trigger "2". Objects without an Animator are left alone.
        if (GetComponent<Animator>()) {
            if (isOnRoad) {
                GetComponent<Animator>().SetTrigger(UserRecord.GetOnRoadHurdleCurrent(uID).ToString());
            } else {
                GetComponent<Animator>().SetTrigger(UserRecord.GetOffRoadHurdleCurrent(uID).ToString());
            }
        }
    }

    public void SetUId(int uID) {
        this.uID = uID;
    }

    public void SetIsOnRoad(bool isOnRoad) {
        this.isOnRoad = isOnRoad;
    }

    /// <summary>
    /// Looks up the given ID rather than uID, caches the result in level and returns it.
    /// </summary>
    public int GetLevel(int ID) {
        if (isOnRoad) {
            level = UserRecord.GetOnRoadHurdleCurrent(ID);
        }
        else {
            level = UserRecord.GetOffRoadHurdleCurrent(ID);
        }
        return level;
    }


    public string GetTitle(int index) {
        index = SetIndex(index);
        return title[index];
    }

    public string GetType() {
        return type;
    }
    public string GetTarget() {
        return target;
    }

    public string GetDes(int index) {
        index = SetIndex(index);
        return des[index];
    }

    public string GetHitPoint(int index) {
        index = SetIndex(index);
        return hitPoint[index];
    }

    public string GetRange(int index) {
        index = SetIndex(index);
        return range[index];
    }

    public string GetPrice(int index) {
        index = SetIndex(index);
        return price[index];
    }

    public string GetDamage(int index) {
        index = SetIndex(index);
        return damage[index];
    }

    public string GetSpeed(int index) {
        index = SetIndex(index);
        return speed[index];
    }

    public string GetExp(int index) {
        index = SetIndex(index);
        return exp[index];
    }
    public string GetCount(int index) {
        index = SetIndex(index);
        return count[index];
    }

    public int GetMax() {
        return maxLevel;
    }

    /// <summary>
    /// Converts a 1-based level to a 0-based index, so level 3 gives index 2. Level 0 is also
    /// accepted and maps to index 0, the same as level 1.
    /// </summary>
    private int SetIndex(int index) {
        if (index == 0) {
            return index;    
        }
        else {
            return index - 1;
        }
    }

    /// <summary>
    /// Sums the hit points of every level up to and including the given one. With hitPoint "10;5;5"
    /// and level 3, the total is 20. Each entry must parse as an integer or int.Parse throws.
    /// </summary>
    public int GetTotalHitPoint(int index) {
        int total = 0;
        index = SetIndex(index);
        for(int i = 0;i <= index;i++) {
            total += int.Parse(hitPoint[i]);
        }

        return total;
    }
    /// <summary>
    /// Same cumulative sum as GetTotalHitPoint, taken over damage.
    /// </summary>
    public int GetTotalDamage(int index) {
        int total = 0;
        index = SetIndex(index);
        for (int i = 0; i <= index; i++) {
            total += int.Parse(damage[i]);
        }
        return total;
    }

    /// <summary>
    /// Same cumulative sum, taken over range.
    /// </summary>
    public int GetTotalRange(int index) {
        int total = 0;
        index = SetIndex(index);
        for (int i = 0; i <= index; i++) {
            total += int.Parse(range[i]);
        }
        return total;
    }
}
