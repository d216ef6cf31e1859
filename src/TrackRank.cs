/*
 * Scores a track by weighting each road and bridge node and adding the total hit points of every
 * on-road and off-road hurdle, then dividing by 10000. The overloads take the nodes from a saved
 * JSON track or from string arrays. Most of them store the result through UserRecord and refresh
 * MainHud; in return mode the upgrade method hands the value back instead. One instance is kept as
 * a static singleton and survives scene loads.
 */
using System;
using System.IO;
using LitJson;
using UnityEngine;

public class TrackRank : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; any later copy destroys its own GameObject.
    /// </summary>
    public static TrackRank instance;
    /// <summary>
    /// Points per plain road node; each bridge node counts double through BRIDGE_SCORE.
    /// </summary>
    const int ROAD_SCORE = 100;
    const int BRIDGE_SCORE = 200;
    public Sprite[] tempLoadSprite;

    void Awake()
    {
        if (!instance) {
            instance = this;
        } else {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Reads up to 20 slots from each of the TrackSpriteId, ONROADKEY and OFFROADKEY arrays and
    /// scores them in one pass. It returns the rank only when isReturn is true; otherwise it stores
    /// the rank and returns 0.
    /// </summary>
    internal float CalculateTrackRankUpgrade(bool isReturn, int TrackIndex)
    {
        string jsonString = String.Empty;
        int normal = 0;
        int bridge = 0;
        int totalonRoad = 0;
        int totaloffRoad = 0;
        int node;
        Hurdle hurdle = null;
        int level = 0;

        // Source priority is the bundled resource for TrackIndex, then Session.json, then
        // Default.json, and finally Template.json in persistent data.
        if (isReturn == true)
        {
            TextAsset textFile = Resources.Load<TextAsset>("Track/" + Constant.PD_TRACK[TrackIndex]);
            jsonString = textFile.text;
        }
        else if (SessionManager.instance.IsSessionActivate == true)
        {
            jsonString = File.ReadAllText(Application.persistentDataPath + "/Session.json");
        }
        else if (SessionManager.instance.IsDefaultTrackActivate == true)
        {
            jsonString = File.ReadAllText(Application.persistentDataPath + "/Default.json");
        }
        else
        {
            jsonString =File.ReadAllText(Application.persistentDataPath + "/Template.json");
        }

        JsonData itemData = JsonMapper.ToObject(jsonString);

        // The slot count is fixed at 20, so each of the three JSON arrays must hold at least 20
        // entries.
        for (int i = 0; i < 20; i++)
        {
            node = int.Parse(itemData["TrackSpriteId"][i].ToString());
            #region road and bridge
            // Ids at or above the bridge enum value count as bridges, other positive ids count as
            // roads, and zero or negative ids are empty slots.
            if (node >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
            {
                bridge++;
            }
            else if(node > 0)
            {
                normal++;
            }
            #endregion

            #region onRoad obstacle
            node = int.Parse(itemData["ONROADKEY"][i].ToString());
            if (node > 0)
            {
                // The hurdle key selects the table entry, and the same key also gives its level
                // for the hit-point lookup.
                hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[node];
                level = hurdle.GetLevel(node);
                totalonRoad = (totalonRoad + hurdle.GetTotalHitPoint(level));
            }
            #endregion

            node = int.Parse(itemData["OFFROADKEY"][i].ToString());
            if (node > 0)
            {
                hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[node];
                level = hurdle.GetLevel(node);
                totaloffRoad = (totaloffRoad + hurdle.GetTotalHitPoint(level));
            }
        }
        // For example, 12 roads, 3 bridges and 800 hurdle hit points give 1200 + 600 + 800 = 2600,
        // which is stored as 0.26.
        float trackRank = ((normal * ROAD_SCORE) + (bridge * BRIDGE_SCORE) + totalonRoad + totaloffRoad);
        // Return mode only computes the rank and leaves UserRecord and the HUD unchanged.
        if (isReturn == true)
        {
            return (trackRank / 10000f);
        }
        UserRecord.SetTrackRank((trackRank / 10000f));
        MainHud.instance.SetTrackRank();

        return 0;
    }
    /// <summary>
    /// Scores the same way as the JSON path, but each array is scanned to its full length instead
    /// of a fixed 20 slots.
    /// </summary>
    internal void CalculateTrackRank(string[] roadNode, string[] onRoadHurdle, string[] offRoadHurdle)
    {
        int normal = 0;
        int bridge = 0;
        int totalonRoad = 0;
        int totaloffRoad = 0;

        int node;

        for (int i = 0; i < roadNode.Length; i++)
        {
            node = int.Parse(roadNode[i]);
            if (node >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
            {
                bridge++;
            }
            else if (node > 0)
            {
                normal++;
            }
        }

        Hurdle hurdle = null;
        int level = 0;

        for (int i = 0; i < onRoadHurdle.Length; i++)
        {
            node = int.Parse(onRoadHurdle[i]);
            if (node > 0)
            {
                hurdle = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[node];
                level = hurdle.GetLevel(node);
                totalonRoad = (totalonRoad + hurdle.GetTotalHitPoint(level));
            }
        }

        for (int i = 0; i < offRoadHurdle.Length; i++)
        {
            node = int.Parse(offRoadHurdle[i]);
            if (node > 0)
            {
                hurdle = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[node];
                level = hurdle.GetLevel(node);
                totaloffRoad = (totaloffRoad + hurdle.GetTotalHitPoint(level));
            }
        }
        float trackRank = ((normal * ROAD_SCORE) + (bridge * BRIDGE_SCORE) +totalonRoad+ totaloffRoad);
        UserRecord.SetTrackRank((trackRank/10000f));
        MainHud.instance.SetTrackRank();

    }
    /// <summary>
    /// Scores nodes only and leaves out hurdles, so 5 roads and 2 bridges give 900 / 10000 = 0.09.
    /// </summary>
    internal void CalculateTrackRank(string[] roadNode)
    {
        int normal = 0;
        int bridge = 0;
        int node;

        for (int i = 0; i < roadNode.Length; i++)
        {
            node = int.Parse(roadNode[i]);
            if (node >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
            {
                bridge++;
            }
            else if (node > 0)
            {
                normal++;
            }
        }
        float trackRank = ((normal * ROAD_SCORE) + (bridge * BRIDGE_SCORE));
        UserRecord.SetTrackRank((trackRank / 10000f));
        MainHud.instance.SetTrackRank();
    }
    /// <summary>
    /// Resets the stored rank to zero and refreshes the HUD.
    /// </summary>
    internal void CalculateTrackRank()
    {
        UserRecord.SetTrackRank(0);
        MainHud.instance.SetTrackRank();
    }
}
