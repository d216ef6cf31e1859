/*
 * Covers the predesigned track screen, the planet view and arena moves by trophies. The tests
 * reach the track list from Home, refuse a locked track and load an open one. They load each of
 * the 15 shipped tracks and check its road list cell by cell. Then they set arena and trophies
 * through UserRecord and read what Home, TelePort and the planets show. Many checks read global
 * Constant fields that loading a race sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 10-11: the predesigned tracks (PDTEvent, src/Resources/Track/), the planet view and arena promotion (TelePort).
public class TracksTests
{
    static Player AtPredesignedTracks()
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 110");
        player.Step("call Menu BtnPreDesignTrack");
        player.Step("frames 2");
        return player;
    }

    [Fact]
    public void LockedTrackCantStartAndOpenOneLoadsIntoARace()
    {
        Player player = AtPredesignedTracks();
        player.Step("frames 60"); // the sign-in answers meanwhile, Home already left
        Assert.True(GameObject.Find("Tracks/Track4/Lock").activeSelf);
        // A locked track's button refuses the click, so no scene is loaded.
        Assert.Contains("can't be pressed now", player.Step("click Tracks/Track4"));
        Assert.False(GameObject.Find("Tracks/Track2").transform.Find("Lock").gameObject.activeSelf);
        // rank: 12 road cells; the small figure eight: 6 roads, a bridge, a barrel, a box, a machine gun and a spring box
        Assert.Equal(0.12f, GameObject.Find("Tracks/Track2/Rank").transform.GetChild(0).GetComponent<Image>().fillAmount, 4);
        Assert.Equal((600 + 200 + 125 + 100 + 200 + 400) / 10000f, Constant.PD_TRACK_RANK[7], 4);
        Assert.Equal("spriteLight0", GameObject.Find("Tracks/Track2/Light").GetComponent<Image>().sprite.name);
        // All 15 track ranks differ, and the light sprite is different on Track2 and Track15.
        Assert.Equal(("spriteLight1", 15), (GameObject.Find("Tracks/Track15/Light").GetComponent<Image>().sprite.name, Constant.PD_TRACK_RANK.Distinct().Count()));   // hurdles from arena 2 on

        player.Step("click Tracks/Track2");
        Assert.Contains("[scene GamePlay]", player.Step("frames 1"));
        Assert.Equal(0, Constant.ARENA);
        Assert.Equal(2, Constant.GAME_MODE);
        Assert.Equal(1, Constant.PDT_LEVEL);
        // There are twenty entries, one per grid cell, and they are nonzero only on the track's
        // cells.
        Assert.Equal(new[] { 5, 1, 1, 1, 6, 2, 0, 0, 0, 2, 7, 1, 1, 1, 8, 0, 0, 0, 0, 0 }, Constant.Id_List);
        Assert.Equal("1", Constant.StartingNodeID);
        Assert.Equal(12, Constant.ROAD_LIST.Count);
    }

    // every file, loaded by PDTEvent, is a closed loop of grid neighbours from its start; a cell passed
    // twice is a bridge crossing (sprite id 29 and up) that the race builds as one road and one bridge
    [Fact]
    public void EveryShippedTrackLoadsAsAClosedTrack()
    {
        Player player = AtPredesignedTracks();
        // For each track: unlock it, reload the list scene and click the track, then check its
        // roads against the grid rules.
        for (int i = 0; i < 15; i++)
        {
            UserRecord.SetTrackLock(i, 1);
            player.Step("load PreDesignTrack");
            player.Step("frames 1");
            player.Step("click Tracks/" + Constant.PD_TRACK[i]);
            Assert.Equal(i, Constant.PDT_LEVEL);
            List<RoadBlock> road = Constant.ROAD_LIST.Cast<RoadBlock>().ToList();
            Assert.True(road.Count >= 6, Constant.PD_TRACK[i]);
            // The road list begins on the track's start cell.
            Assert.Equal(Constant.StartingNodeID, road[0].GetID());
            for (int k = 0; k < road.Count; k++)
            {
                // Neighbours on the 5-wide grid differ by at most one row and one column,
                // diagonals included. For example, 6 and 12 lie in rows 1 and 2 and columns 1 and
                // 2, so they pass.
                int a = int.Parse(road[k].GetID()), b = int.Parse(road[(k + 1) % road.Count].GetID());
                Assert.True(a != b && Math.Abs(a / 5 - b / 5) <= 1 && Math.Abs(a % 5 - b % 5) <= 1, Constant.PD_TRACK[i] + " " + a + "-" + b);
                Assert.True(road[k].GetKey3D() > 0 && road[k].GetDirection().Contains("_"), Constant.PD_TRACK[i] + " " + a);
            }
            foreach (var cell in road.GroupBy(r => r.GetID()))
            {
                Assert.True(cell.Count() <= 2, Constant.PD_TRACK[i] + " " + cell.Key);
                bool crossing = cell.Count() == 2;
                // A cell taken twice must carry a key from RIGHT_TO_LEFT_BRDIGE up, and exactly
                // one of its two entries is not a road.
                Assert.Equal(crossing, cell.First().GetKey3D() >= (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE);
                Assert.Equal(crossing ? 1 : 0, cell.Count(r => !r.GetIsRoad()));
            }
            int[] cells = road.Select(r => int.Parse(r.GetID())).Distinct().ToArray();
            // Id_List is nonzero exactly on the cells that the road visits.
            for (int c = 0; c < 20; c++) Assert.Equal(cells.Contains(c), Constant.Id_List[c] > 0);
        }
    }

    [Fact]
    public void PlanetViewShowsConqueredCurrentAndNeededTrophies()
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 100");
        // Arena 2 is the third planet, Desert, and its model is the one found under Planet.
        UserRecord.SetArena(2);
        UserRecord.SetTrophy(300);
        player.Step("frames 5");
        player.Step("call Menu BtnPlanet");
        string shown = player.Step("frames 2") + player.Step("show Planets");
        Assert.Contains("Canyon/4/0: CONQUERED", shown);
        Assert.Contains("River/4/0: CONQUERED", shown);
        Assert.Contains("Desert/4/0: Enter", shown);
        Assert.Contains("Lava/4/1:   600", shown);
        Assert.Contains("Moon/4/1:   1000", shown);
        Assert.True(GameObject.Find("Planet/Desert") != null);
        Assert.Null(GameObject.Find("Planet/River"));
    }

    // TelePort over Home: promotion by trophies opens the arena's tracks (or, already open, only ports);
    // too few trophies take the player back an arena; the tap routes by IS_NAVIGATION
    [Fact]
    public void TrophiesPromoteAndDemoteTheArena()
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 100");
        UserRecord.SetTrophy(350); // one arena a visit
        player.Step("frames 5");
        // 350 trophies still move the arena only from 0 to 1, and tracks 0 to 5 are then open
        // while track 6 stays locked.
        Assert.Equal(1, UserRecord.GetArena());
        Assert.Equal("100+", GameObject.Find("textTrophyPR").GetComponent<Text>().text);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 0 }, Enumerable.Range(0, 7).Select(UserRecord.GetTrackLock));
        player.Step("frames 75");
        player.Step("call TelePort BtnTelePortCross true");
        player.Step("frames 10");
        // The cross closes TelePort.
        Assert.Null(GameObject.Find("TelePort"));
        player.Step("call Menu BtnPlanet");                         // the new arena at once, without a new Home
        Assert.Contains("River/4/0: Enter", player.Step("frames 2") + player.Step("show Planets"));

        // 50 trophies demote the player to arena 0 and show the demotion screen, yet track 3 stays
        // unlocked.
        UserRecord.SetTrophy(50);
        player.Step("load Home");
        player.Step("frames 5");
        Assert.Equal(0, UserRecord.GetArena());
        Assert.True(GameObject.Find("tempScreenDt").activeSelf);
        Assert.Equal(1, UserRecord.GetTrackLock(3));

        // 100 trophies promote the player again; the arena's tracks are already open, so
        // tempScreenPR is not shown.
        UserRecord.SetTrophy(100);
        player.Step("load Home");
        player.Step("frames 5");
        Assert.Equal(1, UserRecord.GetArena());
        Assert.True(GameObject.Find("tempScreenPt").activeSelf);
        Assert.Null(GameObject.Find("tempScreenPR"));
    }

    [Fact]
    public void TelePortTapRoutesByNavigation()
    {
        // Each row gives IS_NAVIGATION, GO_TO_TRACK_BUILDER and the scene that the TelePort tap
        // must load next.
        foreach (var (navigation, builder, scene) in new[] { (1, 0, "GamePlay"), (2, 0, "Home"), (3, 1, "DrawPath"), (3, 4, "Garage") })
        {
            Player player = Fresh.Start(out _);
            player.Step("frames 100");
            UserRecord.SetTrophy(100);
            player.Step("frames 5");
            Constant.IS_NAVIGATION = navigation;
            Constant.GO_TO_TRACK_BUILDER = builder;
            player.Step("call TelePort BtnTelePortCross true");
            Assert.Contains("[scene " + scene + "]", player.Step("frames 1"));
            // Every route resets IS_NAVIGATION to 0.
            Assert.Equal(0, Constant.IS_NAVIGATION);
        }
    }
}
