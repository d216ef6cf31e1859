using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

public class HurdleTests
{
    const string OnRoad1 = "PannelRight/OnRoad/OnRoadList/1", OffRoad1 = "PannelRight/OffRoad/OffRoadList/1";

    /// <summary>The builder with the closed loop of TrackBuilderTests drawn (the tutorial done) and the on-road slider open.</summary>
    static Player Track(System.Action before = null)
    {
        Player player = TrackBuilderTests.Builder(true, before);
        TrackBuilderTests.Steps(player, "call TrackEditer BtnDrawTrack");
        TrackBuilderTests.Drag(player, TrackBuilderTests.Loop);
        TrackBuilderTests.Steps(player, "frames 30", "call TrackEditer BtnOnRoadHurdle", "frames 5");
        return player;
    }

    /// <summary>Presses a slider's hurdle button, drags it to screen x y and lets go there.</summary>
    static string Place(Player player, string button, int x, int y)
    {
        return TrackBuilderTests.Steps(player, "mouse 1200 300 down " + button, "mouse " + x + " " + y + " move", "mouse " + x + " " + y + " up");
    }

    static HurdleInfo Cell(int i) { return GridManager._Instance.GetRoadBlock(i).GetComponent<HurdleInfo>(); }
    static JsonData Session() { return JsonMapper.ToObject(File.ReadAllText(Application.persistentDataPath + "/Session.json")); }

    [Fact]
    public void HurdlesAreDraggedOntoFreeSlotsAndSaved()
    {
        Player player = Track();
        float roadsOnly = UserRecord.GetTrackRank();
        TrackBuilderTests.Steps(player, "mouse 1200 300 down " + OnRoad1, "mouse 784 288 move", "frames 1");
        Assert.Matches(@"\[sprite sheet[01]\]", player.Step("show Grid/Row1/8/RedSheet"));   // green over a free slot
        TrackBuilderTests.Steps(player, "mouse 352 576 move", "frames 1");
        Assert.Matches(@"\[sprite sheet[23]\]", player.Step("show Grid/Row3/15/RedSheet"));  // red off the track
        TrackBuilderTests.Steps(player, "mouse 784 288 move", "mouse 784 288 up");

        Assert.Equal((1, 0), (Cell(8).onRoadKey, Cell(8).onRoadRotation));
        Assert.Equal("YES", GameObject.Find("Grid/Row1/8/G1/CurveCenter_North_East/onRoad").tag);
        Assert.Equal(1, UserRecord.GetOnRoadHurdleCountUse(1));
        Assert.Contains("3: 1 / 2", player.Step("show " + OnRoad1));
        Assert.Equal("1", Session()["ONROADKEY"][8].ToString());
        Assert.Equal(roadsOnly + ((Hurdle)Constant.ON_ROAD_HURDLE_INFO[1]).GetTotalHitPoint(1) / 10000f, UserRecord.GetTrackRank(), 4);   // placing raises the rank

        TrackBuilderTests.Steps(player, "call TrackEditer BtnOffRoadHurdle", "frames 5");
        Place(player, OffRoad1, 834, 482);
        Assert.Equal(1, Cell(13).offRoadKey);
        Assert.Equal(1, UserRecord.GetOffRoadHurdleCountUse(1));
        Assert.Equal("1", Session()["OFFROADKEY"][13].ToString());

        TrackBuilderTests.Steps(player, "mouse 784 288 down", "mouse 784 288 up");          // a tap on the placed box: its options
        Assert.True(GameObject.Find("HurdleOption"));
        TrackBuilderTests.Steps(player, "call TrackEditer BtnHurdleOptionRemove");
        Assert.Equal((0, "NO", 0), (Cell(8).onRoadKey, GameObject.Find("Grid/Row1/8/G1/CurveCenter_North_East/onRoad").tag, UserRecord.GetOnRoadHurdleCountUse(1)));
        Assert.Equal(("0", "1"), (Session()["ONROADKEY"][8].ToString(), Session()["OFFROADKEY"][13].ToString()));
    }

    [Fact]
    public void LockedUsedUpOrTakenPlacesNothing()
    {
        Player player = Track();
        Place(player, "PannelRight/OnRoad/OnRoadList/4", 784, 288);                     // locked
        Assert.Equal(0, Cell(8).onRoadKey);
        Place(player, OnRoad1, 784, 288);
        Place(player, "PannelRight/OnRoad/OnRoadList/2", 784, 288);                      // that slot is taken
        Assert.Equal((1, 0), (Cell(8).onRoadKey, UserRecord.GetOnRoadHurdleCountUse(2)));
        Place(player, OnRoad1, 496, 288);                                                // the start cell has no slot
        Assert.Equal((0, 1, false), (Cell(6).onRoadKey, UserRecord.GetOnRoadHurdleCountUse(1), Constant.isObstacleDragging));

        TrackBuilderTests.Steps(player, "call TrackEditer BtnOffRoadHurdle", "frames 5");
        Place(player, OffRoad1, 834, 482);
        Assert.False(GameObject.Find("tempMaxLimit(Clone)"));
        Place(player, OffRoad1, 690, 482);                                               // 1 of 1 used
        Assert.True(GameObject.Find("tempMaxLimit(Clone)"));
        Assert.Equal((0, 1), (Cell(12).offRoadKey, UserRecord.GetOffRoadHurdleCountUse(1)));
    }

    [Fact]
    public void UpgradeSpendsCoinsAndRaisesTheTrackRank()
    {
        Player player = Track(() => UserRecord.SetOnRoadHurdleUpgrade(1, 2));            // a level reward allows one upgrade
        Assert.Contains("2 (active)", player.Step("show " + OnRoad1 + "/2"));
        Assert.Contains("2 (inactive)", player.Step("show PannelRight/OnRoad/OnRoadList/2/2"));
        Place(player, OnRoad1, 784, 288);
        TrackBuilderTests.Steps(player, "call TrackEditer BtnOffRoadHurdle", "frames 5");
        Place(player, OffRoad1, 834, 482);
        Hurdle box = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[1];
        Assert.Contains("2/2: <Color=#FFFFFF>" + box.GetTotalHitPoint(1), TrackBuilderTests.Steps(player, "call TrackEditer BtnSliderOnRoadInfo 1", "show HurdleInfo"));

        TrackBuilderTests.Steps(player, "call TrackEditer BtnHurdleInfoPopupCross", "call TrackEditer BtnSliderOnRoadUpgrade 1", "call TrackEditer BtnUpgradeItem");
        int price = int.Parse(box.GetPrice(2));
        Assert.Equal((1000 - price, 2, int.Parse(box.GetExp(2))), (UserRecord.GetCoin(), UserRecord.GetOnRoadHurdleCurrent(1), UserRecord.GetGameXP()));

        // the rank: roads 100, bridges 200, plus the placed hurdles' hit points, over 10000
        JsonData track = Session();
        int[] ids = Enumerable.Range(0, 20).Select(i => int.Parse(track["TrackSpriteId"][i].ToString())).ToArray();
        Hurdle gun = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[1];
        float rank = (ids.Count(id => id > 0 && id < (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE) * 100 + ids.Count(id => id >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE) * 200
            + box.GetTotalHitPoint(2) + gun.GetTotalHitPoint(1)) / 10000f;
        Assert.Equal(rank, UserRecord.GetTrackRank());
        Assert.Equal(rank, UserRecord.GetHighAttack());
        Assert.Contains("[fill " + rank.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]", player.Step("show tempHUD/1/1/0"));

        UserRecord.SetCoin(10);
        TrackBuilderTests.Steps(player, "call TrackEditer BtnUpgradeClamPopupHide", "call TrackEditer BtnSliderOnRoadUpgrade 1", "call TrackEditer BtnUpgradeItem");
        Assert.True(GameObject.Find("tempNoCoinPopup"));
        Assert.Equal((10, 2), (UserRecord.GetCoin(), UserRecord.GetOnRoadHurdleCurrent(1)));
    }
}
