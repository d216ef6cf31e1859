using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

// The track the builder keeps between visits, with the hurdles placed on it, under Application.persistentDataPath:
// Session.json (a track drawn here), Template.json (the last template loaded, Track_Managers' Template<i>.json) or
// Default.json (the last default track loaded), in the form MenuEvent.LoadSession and TrackRank read:
// TrackSpriteId (the 20 cells' sprite ids), TrackNodes and Direction (PathDraw_Manager.Point, Directions),
// ONROADKEY, ONROADROTATION, OFFROADKEY, OFFROADROTATION (the 20 cells' HurdleInfo).
public class SessionManager : MonoBehaviour
{
    public static SessionManager instance;
    // set when the builder is opened from elsewhere: it brings the kept track back
    public static bool ActivateRoad;

    // the track on the grid is the one kept in Session.json / Template.json / Default.json
    public bool IsSessionActivate, IsTemplateActivate, IsDefaultTrackActivate;
    // a hurdle was placed or removed
    public bool IshurdleUpdate;
    // the cells' sprite ids, as GridManager.FatchID gathers them
    public List<string> SessionTrack_SpriteID = new List<string>();

    private const string SESSION = "Session", TEMPLATE = "Template", DEFAULT = "Default";
    private static readonly string[] TRACK_KEYS = { "TrackSpriteId", "TrackNodes", "Direction" };
    private static readonly string[] HURDLE_KEYS = { "ONROADKEY", "ONROADROTATION", "OFFROADKEY", "OFFROADROTATION" };
    private bool isPathKept;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        if (!ActivateRoad)
        {
            return;
        }
        ActivateRoad = false;
        if (File.Exists(PathOf(SESSION)))
        {
            IsSessionActivate = true;
            Show(PathOf(SESSION));
        }
        else if (File.Exists(PathOf(TEMPLATE)))
        {
            IsTemplateActivate = true;
            Show(PathOf(TEMPLATE));
        }
        else if (File.Exists(PathOf(DEFAULT)) && UserRecord.GetHelp(4) != 0) // the first visit's tips draw on the empty grid
        {
            IsDefaultTrackActivate = true;
            Show(PathOf(DEFAULT));
        }
    }

    // a track drawn here is kept as the session track once it closes
    void LateUpdate()
    {
        if (!isPathKept && PathDraw_Manager.instance.CompletePath)
        {
            isPathKept = true;
            StartCoroutine(KeepDrawnPath());
        }
    }

    // a frame later: Roads_Manager fixes the start tile and the directions in the frame the path closes
    IEnumerator KeepDrawnPath()
    {
        yield return null;
        SaveSessionTrack_Data();
    }

    public void SaveSessionTrack_Data()
    {
        KeepTrack(SESSION);
        IsSessionActivate = true;
        TrackRank.instance.CalculateTrackRankUpgrade(false, 0);
    }

    // the loaded template ("Template") or default track ("Default") with the hurdles now on it
    public void SaveHudleData_OnTemplate(string fileName)
    {
        KeepTrack(fileName);
        TrackRank.instance.CalculateTrackRankUpgrade(false, 0);
    }

    // template index (Track_Managers' Template<index>.json) is being loaded: it becomes the kept track,
    // without hurdles, as Track_Managers shows it and the hurdle counts are reset
    public void Save_LastTrackTemplate(int index)
    {
        string template = Application.persistentDataPath + "/Template" + index + ".json";
        if (!File.Exists(template))
        {
            return;
        }
        Dictionary<string, List<string>> track = ReadTrack(template);
        ClearHurdles(track);
        WriteTrack(PathOf(TEMPLATE), track);
        File.Delete(PathOf(DEFAULT));
        IsTemplateActivate = false;
        IsDefaultTrackActivate = false;
    }

    public void Delete_SessionTrack()
    {
        File.Delete(PathOf(SESSION));
        IsSessionActivate = false;
    }

    public void Delete_TemplateTrack()
    {
        File.Delete(PathOf(TEMPLATE));
        File.Delete(PathOf(DEFAULT));
        IsTemplateActivate = false;
        IsDefaultTrackActivate = false;
    }

    // takes every placed hurdle off the grid and out of the kept tracks; the slots' pointers show again
    // (OnRoadPointer, OffRoadPointer) once their hurdle is gone
    public void DeleteOnOffRoad()
    {
        if (Constant.HURDLE_STOREAGE != null)
        {
            foreach (GameObject placed in Constant.HURDLE_STOREAGE)
            {
                if (placed == null)
                {
                    continue; // left from a builder already closed
                }
                Transform slot = placed.transform.parent;
                slot.tag = "NO";
                slot.GetComponent<BoxCollider>().enabled = true;
                placed.transform.parent = null;
                Destroy(placed);
            }
            Constant.HURDLE_STOREAGE.Clear();
        }
        for (int i = 0; i < 20; i++)
        {
            GridManager._Instance.GetRoadBlock(i).GetComponent<HurdleInfo>().ResetInfo();
        }
        foreach (string name in new string[] { SESSION, TEMPLATE, DEFAULT })
        {
            if (File.Exists(PathOf(name)))
            {
                Dictionary<string, List<string>> track = ReadTrack(PathOf(name));
                ClearHurdles(track);
                WriteTrack(PathOf(name), track);
            }
        }
    }

    public void Clear_SessionTrackArray()
    {
        SessionTrack_SpriteID.Clear();
    }

    // the track on the grid, gathered as for the race (GridManager.FatchID), written as <fileName>.json
    internal void KeepTrack(string fileName)
    {
        SessionTrack_SpriteID.Clear();
        HurdleGroup.instance.ClearOnOffRoadData();
        Constant.ROAD_LIST.Clear();
        GridManager._Instance.FatchID();
        HurdleData_Manager keys = HurdleData_Manager.Instnce;
        Dictionary<string, List<string>> track = new Dictionary<string, List<string>>();
        track["TrackSpriteId"] = new List<string>(SessionTrack_SpriteID);
        track["TrackNodes"] = new List<string>(PathDraw_Manager.instance.Point);
        track["Direction"] = new List<string>(PathDraw_Manager.instance.Directions);
        track["ONROADKEY"] = new List<string>(keys.OnRoadKey);
        track["ONROADROTATION"] = new List<string>(keys.OnRoadRotation);
        track["OFFROADKEY"] = new List<string>(keys.OffRoadKey);
        track["OFFROADROTATION"] = new List<string>(keys.OffRoadRotation);
        WriteTrack(PathOf(fileName), track);
    }

    // draws a kept track on the grid as Track_Managers draws a template, and puts its hurdles back on their cells
    void Show(string path)
    {
        Track_Managers.instance.ShowTrack(File.ReadAllText(path));
        Dictionary<string, List<string>> track = ReadTrack(path);
        for (int i = 0; i < track["ONROADKEY"].Count; i++)
        {
            Transform cell = GridManager._Instance.GetRoadBlock(i);
            int key = int.Parse(track["ONROADKEY"][i]);
            int rotation = int.Parse(track["ONROADROTATION"][i]);
            if (key > 0)
            {
                cell.GetComponent<HurdleInfo>().SetOnRoadKey(key);
                cell.GetComponent<HurdleInfo>().SetOnRoadRotation(rotation);
                foreach (OnRoadPointer slot in cell.GetComponentsInChildren<OnRoadPointer>())
                {
                    if (slot.key == rotation)
                    {
                        PlaceHurdle(slot.transform, key, true);
                        break;
                    }
                }
            }
            key = int.Parse(track["OFFROADKEY"][i]);
            rotation = int.Parse(track["OFFROADROTATION"][i]);
            if (key > 0)
            {
                cell.GetComponent<HurdleInfo>().SetOffRoadKey(key);
                cell.GetComponent<HurdleInfo>().SetOffRoadRotation(rotation);
                foreach (OffRoadPointer slot in cell.GetComponentsInChildren<OffRoadPointer>())
                {
                    if (slot.key == rotation)
                    {
                        PlaceHurdle(slot.transform, key, false);
                        break;
                    }
                }
            }
        }
        TrackRank.instance.CalculateTrackRank(track["TrackSpriteId"].ToArray(), track["ONROADKEY"].ToArray(), track["OFFROADKEY"].ToArray());
    }

    // as HurdleManager drops a hurdle on a slot (the slot's pointer hides itself while it holds one):
    // on-road hurdle key is drag image key, off-road key + 7
    void PlaceHurdle(Transform slot, int key, bool isOnRoad)
    {
        GameObject prefab = HurdleGroup.instance.GetHurdle(isOnRoad ? key : key + 7, isOnRoad);
        int level = isOnRoad ? UserRecord.GetOnRoadHurdleCurrent(key) : UserRecord.GetOffRoadHurdleCurrent(key);
        GameObject hurdle = Instantiate(prefab, slot.position, Quaternion.identity);
        hurdle.transform.parent = slot;
        hurdle.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
        hurdle.GetComponent<SpriteRenderer>().sprite = HurdleGroup.instance.GetSprite(key, level, isOnRoad);
        hurdle.GetComponent<BoxCollider>().enabled = true;
        hurdle.GetComponent<Animator>().enabled = true;
        hurdle.SetActive(true);
        hurdle.GetComponent<Animator>().SetTrigger(level.ToString());
        if (hurdle.GetComponent<Rotate>() != null)
        {
            hurdle.GetComponent<Rotate>().isReady = true;
        }
        slot.GetComponent<BoxCollider>().enabled = false;
        slot.tag = "YES";
        if (Constant.HURDLE_STOREAGE == null)
        {
            Constant.HURDLE_STOREAGE = new ArrayList();
        }
        Constant.HURDLE_STOREAGE.Add(hurdle);
    }

    static string PathOf(string fileName)
    {
        return Application.persistentDataPath + "/" + fileName + ".json";
    }

    static void ClearHurdles(Dictionary<string, List<string>> track)
    {
        foreach (string key in HURDLE_KEYS)
        {
            for (int i = 0; i < track[key].Count; i++)
            {
                track[key][i] = "0";
            }
        }
    }

    // every value as text: numbers and strings alike, as LitJson's ToString gives them
    static Dictionary<string, List<string>> ReadTrack(string path)
    {
        Dictionary<string, List<string>> track = new Dictionary<string, List<string>>();
        JsonData data = JsonMapper.ToObject(File.ReadAllText(path));
        foreach (string key in TRACK_KEYS)
        {
            track[key] = Values(data[key]);
        }
        foreach (string key in HURDLE_KEYS)
        {
            track[key] = Values(data[key]);
        }
        return track;
    }

    static List<string> Values(JsonData array)
    {
        List<string> values = new List<string>();
        for (int i = 0; i < array.Count; i++)
        {
            values.Add(array[i].ToString());
        }
        return values;
    }

    static void WriteTrack(string path, Dictionary<string, List<string>> track)
    {
        File.WriteAllText(path, JsonMapper.ToJson(track));
    }
}
