/*
 * Exercises the track builder by mouse on a grid 5 cells wide and 20 cells in all. Builder reaches
 * the builder from Home, Drag turns cell steps into mouse events at cell centres, and Point and
 * Field read the builder's private path lists by reflection. The tests check how moving back,
 * leaving the grid, releasing and crossing are handled, and what the grid shows. They also check
 * what is written to Session.json, the Template files and Default.json. Later steps hand the drawn
 * or loaded track to the race and check its road list and rank.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TrackBuilderTests
{
    /// <summary>A new player in the track builder, reached from Home's Track builder button, ready to draw on the empty grid (the first tip closed).</summary>
    internal static Player Builder(bool tutorialDone = false, System.Action before = null)
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 110");
        if (tutorialDone) { UserRecord.SetHelp(4, 1); File.Delete(Saved("Default.json")); }   // no default track: dropped as drawing anew drops it
        before?.Invoke();
        Steps(player, "call Menu BtnTrackBuilder", "frames 30");
        // Without the tutorial flag the first tip is open when the builder comes up, and it is
        // closed before drawing starts.
        if (!tutorialDone) Steps(player, "call TrackEditer BtnTips 0", "frames 2");
        return player;
    }

    /// <summary>
    /// Runs the steps in order and joins their outputs into one string that callers can search.
    /// </summary>
    internal static string Steps(Player player, params string[] steps) { return string.Concat(steps.Select(player.Step)); }

    /// <summary>The mouse over cells: "d 11" down on cell 11, "m 6" moves to cell 6, "u 6" up there (cell centres on screen).</summary>
    internal static string Drag(Player player, string cells)
    {
        var steps = new List<string>();
        string[] w = cells.Split(' ');
        for (int i = 0; i < w.Length; i += 2)
        {
            int cell = int.Parse(w[i + 1]);
            // Words come in pairs, an action and then a cell. The column is cell % 5 and the row
            // is cell / 5, with 144 px between centres, so cell 13 (column 3, row 2) becomes mouse
            // 784 432.
            steps.Add("mouse " + (352 + 144 * (cell % 5)) + " " + (144 + 144 * (cell / 5)) + " " + (w[i] == "d" ? "down" : w[i] == "m" ? "move" : "up"));
        }
        return Steps(player, steps.ToArray());
    }

    /// <summary>A closed loop from cell 11 into the start cell 6, around 7, 8, 13, 12, across 7, 2, 1, 0, 5 and back into 6.</summary>
    internal const string Loop = "d 11 m 6 m 7 m 8 m 13 m 12 m 7 m 2 m 1 m 0 m 5 m 6";

    internal static List<string> Point() { return Field(PathDraw_Manager.instance, "Point"); }
    static List<string> Field(object o, string name) { return (List<string>)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
    static bool Lit(string path) { return GameObject.Find(path) != null; }
    static string Saved(string file) { return Path.Combine(Application.persistentDataPath, file); }

    [Fact]
    public void DrawingCellsBuildsAClosedTrack()
    {
        Player player = Builder();
        // Moving back onto an earlier cell drops every cell after it, so 8 goes and 7 is last
        // again.
        Drag(player, "d 11 m 6 m 7 m 8 m 7");                 // back from the fourth cell
        Assert.Equal(new[] { "11", "6", "7" }, Point());
        Drag(player, "m 8 m 9");
        Assert.Equal(new[] { "11", "6", "7", "8", "9" }, Point());
        Drag(player, "m 8");
        Assert.Equal(new[] { "11", "6", "7", "8" }, Point());
        // Releasing on 13, two columns away from start cell 6, leaves the path open and brings up
        // the Continue prompt.
        Drag(player, "m 13 u 13");
        Assert.True(Lit("ContinueTrack"));
        Steps(player, "call PathDraw ContinueMsgDeactive");
        Vector3 car = GameObject.Find("DrawCar").transform.position;
        Steps(player, "mouse 640 432 move");                   // the finger lifted: the car stays on cell 13
        Assert.Equal(car, GameObject.Find("DrawCar").transform.position);
        // Drawing resumes from the last cell and ends on start cell 6, which closes the loop; cell
        // 7 is passed a second time.
        Drag(player, "d 13 m 12 m 7 m 2 m 1 m 0 m 5 m 6");
        player.Step("frames 30");

        Assert.True(PathDraw_Manager.instance.CompletePath);
        Assert.Equal("11 6 7 8 13 12 7 2 1 0 5 6".Split(' '), Point());
        Assert.Equal(10, Field(PathDraw_Manager.instance, "Directions").Count);
        Assert.Equal(Point(), Field(Track_Managers.instance, "TrackNodes"));
        Assert.True(Lit("Grid/Row1/7/G6/Straight_N_E_W_S"));   // the crossing became a crossroad
        Assert.False(Lit("Grid/Row1/7/G0/Straight_E_W"));
        Assert.True(Lit("Grid/Row1/6/G0/Straight_E_W/Start")); // the start tile, fixed and marked
        Assert.False(Lit("Grid/Row2/11/G0/Straight_N_S"));     // the lead-in cell is not part of the loop
        Assert.True(Lit("TrackCompleted(Clone)"));
        Assert.Contains("[button on]", player.Step("show PannelLeft/2"));
        Assert.Contains("\"TrackNodes\":[\"11\",\"6\",\"7\",\"8\",\"13\"", File.ReadAllText(Saved("Session.json")));
    }

    [Fact]
    public void TheTrackIsKeptSavedAsTemplateLoadedDeletedAndHandedToTheRace()
    {
        Player player = Builder(tutorialDone: true);
        Steps(player, "call TrackEditer BtnDrawTrack");
        Drag(player, Loop);
        // Leaving for Home and coming back restores the unsaved session with the same points and
        // the crossroad.
        Steps(player, "frames 3", "call TrackEditer BtnHome", "frames 30", "call Menu BtnTrackBuilder", "frames 30");
        Assert.True(SessionManager.instance.IsSessionActivate);
        Assert.Equal("11 6 7 8 13 12 7 2 1 0 5 6".Split(' '), Point());
        Assert.True(Lit("Grid/Row1/7/G6/Straight_N_E_W_S"));

        // Save_TrackData writes the first free template number, here 0.
        Steps(player, "call TrackEditer Redraw_PathActive", "call TrackEditer AddTrack_ScreenActive", "call TrackManager Save_TrackData", "frames 60");
        Assert.True(File.Exists(Saved("Template0.json")));
        Assert.False(File.Exists(Saved("Session.json")));
        Assert.Empty(Point());
        Assert.True(PathDraw_Manager.instance.IsHanddrawn);     // the builder came back ready to draw

        Steps(player, "call TrackEditer BtnTemplate", "call TrackEditer BtnLoadTemplate 0", "frames 60");
        Assert.True(Track_Managers.instance.IsRoadTemplateActivate);
        Assert.Contains("[fill 0.1]", player.Step("show tempHUD/1/1/0"));   // its rank: 8 roads and a bridge
        Assert.True(Lit("Grid/Row1/7/G6/Straight_N_E_W_S"));
        // Loading a template also writes Template.json, the file that Attack reads at the end of
        // this test.
        Assert.True(File.Exists(Saved("Template.json")));
        Steps(player, "call TrackEditer BtnContinue");
        Assert.Equal(10, Constant.ROAD_LIST.Count);
        // Index 7 of Id_List holds the crossing cell's sprite id, 29, which lies in the bridge
        // range.
        Assert.Equal(("6", 29), (Constant.StartingNodeID, Constant.Id_List[7]));

        Steps(player, "call TrackEditer BtnDeleteTemplate 0");
        Assert.False(File.Exists(Saved("Template0.json")));
        Assert.True(Track_Managers.instance.IsTemplateDeleted);
        Steps(player, "load Home", "frames 30", "call Menu BtnAttack");
        Assert.Equal(10, Constant.ROAD_LIST.Count);             // Attack finds the kept track (Template.json)
    }

    [Fact]
    public void AtMostTenTemplates()
    {
        Player player = Builder(tutorialDone: true);
        Steps(player, "call TrackEditer BtnDrawTrack");
        Drag(player, Loop);
        player.Step("frames 3");
        // Nine placeholder files take numbers 0 to 8, so this save fills Template9, the tenth
        // slot, and the next add is refused.
        for (int i = 0; i < 9; i++) File.WriteAllText(Saved("Template" + i + ".json"), "{}");
        Steps(player, "call TrackEditer AddTrack_ScreenActive", "call TrackManager Save_TrackData", "frames 60");
        Assert.True(File.Exists(Saved("Template9.json")));
        Steps(player, "call TrackEditer AddTrack_ScreenActive");
        Assert.False(Track_Managers.instance.AddTrack_Screen.activeSelf);
        Assert.True(Lit("SaveTrack_Screen/0/5"));               // "no room" instead of the add screen
    }

    [Fact]
    public void ReleasingClosesOnlyNextToTheStartCornersIncluded()
    {
        Player player = Builder();
        // Cell 1 leads in and 0 is the start. Lifting on 6, one row and one column from 0, still
        // closes the loop and appends 0.
        Drag(player, "d 1 m 0 m 5 m 10 m 11 m 12 m 7 m 6 u 6");    // start in corner 0, released on its diagonal neighbour
        player.Step("frames 3");
        Assert.True(PathDraw_Manager.instance.CompletePath);
        Assert.Equal("0", Point().Last());
        Assert.True(Lit("Grid/Row1/7/G1/CurveCenter_North_East"));    // 12 -> 7 -> 6 turns, though the finger lifted at once

        player = Builder();
        Drag(player, "d 11 m 6 m 7 m 8 m 13 u 13");   // too far from the start: continue
        Assert.True(Lit("ContinueTrack"));
        Assert.False(PathDraw_Manager.instance.CompletePath);

        player = Builder();
        Drag(player, "d 8 m 9");
        // x 1100 lies right of column 4's centre at 928, outside the grid, with only two cells
        // drawn.
        Steps(player, "mouse 1100 288 move");                    // off the grid after two cells: redraw
        Assert.True(Lit("RedrawTrack(Clone)"));
        Assert.Empty(Point());
        // After 110 frames the DrawPath scene is loaded again and the path-draw record is 1.
        Assert.Contains("[scene DrawPath]", Steps(player, "frames 110"));
        Assert.Equal(1, UserRecord.GetPathDraw());
        Assert.True(PathDraw_Manager.instance.IsHanddrawn);

        player = Builder();
        // Returning to an ordinary earlier cell truncates the path, but returning to the start
        // cell and moving on resets the drawing.
        Drag(player, "d 11 m 6 m 7 m 6 m 7");                    // back onto the start cell, then on: redraw
        Assert.True(Lit("RedrawTrack(Clone)"));
    }

    [Fact]
    public void ClosingOnTheStartAsTheFingerLiftsKeepsTheSameTrack()
    {
        var kept = new List<string>();
        // The same loop is closed twice: once with a frame between the last move and the lift, and
        // once with none. Both saved sessions must match character for character.
        foreach (string wait in new[] { "frames 1", "frames 0" })
        {
            Player player = Builder();
            Drag(player, "d 6 m 11 m 12 m 17 m 16 m 15 m 10 m 11");
            Steps(player, wait);
            Drag(player, "u 11");
            player.Step("frames 3");
            kept.Add(File.ReadAllText(Saved("Session.json")));
        }
        Assert.Equal(kept[0], kept[1]);
        Assert.True(Lit("Grid/Row2/10/G1/CurveCenter_North_West"));   // the corner 15 -> 10 -> 11
    }

    [Fact]
    public void CrossingACurveIsAnErrorThatATapOnThePointerUndoes()
    {
        Player player = Builder();
        // 12 is revisited where 11 -> 12 -> 7 made a curve, and that crossing raises the error.
        Drag(player, "d 10 m 11 m 12 m 7 m 8 m 13 m 12 m 17");
        player.Step("frames 3");
        Assert.True(PathDraw_Manager.instance.IsCrossroads);
        Assert.True(Lit("Pointer"));
        Assert.False(Lit("DrawCar"));
        Assert.Contains("[button off]", player.Step("show PannelLeft/2"));
        Assert.True(SoundManager.instance.WEP_DRAW_ERROR.isPlaying);

        Drag(player, "u 17");
        Steps(player, "mouse 784 432 down Pointer", "mouse 784 432 up");   // the finger lifts, then taps the Pointer on cell 13
        Assert.False(PathDraw_Manager.instance.IsCrossroads);
        Assert.Equal("10 11 12 7 8 13".Split(' '), Point());
        Assert.False(Lit("Grid/Row3/17/G0/Straight_N_S"));
        Steps(player, "call PathDraw ContinueMsgDeactive");
        Drag(player, "d 13 m 18 m 17 m 16 m 11 u 11");                      // on from cell 13 back to the start
        player.Step("frames 3");
        Assert.True(PathDraw_Manager.instance.CompletePath);
        Assert.Contains("\"TrackNodes\":[\"10\",\"11\",\"12\",\"7\",\"8\",\"13\",\"18\",\"17\",\"16\",\"11\"]", File.ReadAllText(Saved("Session.json")));
    }

    [Fact]
    public void AKeptTrackOrADefaultTrackComesBackWithItsRank()
    {
        // Builds a 20-entry JSON array of "0" with "1" at index one; -1 matches no index and
        // leaves every entry "0".
        string Cells(int one) => "[" + string.Join(",", Enumerable.Range(0, 20).Select(i => i == one ? "\"1\"" : "\"0\"")) + "]";
        // The kept track's JSON holds one sprite id per cell, with 29 on crossing cell 7, the node
        // order, the directions, and the hurdle key and rotation arrays.
        string eight = "{\"TrackSpriteId\":[\"0\",\"0\",\"5\",\"6\",\"0\",\"0\",\"5\",\"29\",\"8\",\"0\",\"0\",\"7\",\"8\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\"],"
            + "\"TrackNodes\":[\"11\",\"6\",\"7\",\"8\",\"3\",\"2\",\"7\",\"12\",\"11\",\"6\"],\"Direction\":[\"U_R\",\"L_R\",\"L_D\",\"U_L\",\"R_U\",\"D_U\",\"D_L\",\"R_D\"],"
            + "\"ONROADKEY\":" + Cells(8) + ",\"ONROADROTATION\":" + Cells(-1) + ",\"OFFROADKEY\":" + Cells(-1) + ",\"OFFROADROTATION\":" + Cells(-1) + "}";
        Player player = Builder(true, () => File.WriteAllText(Saved("Default.json"), eight));   // a kept default track with a hurdle on cell 8
        // These are the hit points of on-road hurdle 1 at level 1, the key that ONROADKEY puts on
        // cell 8.
        float box = ((Hurdle)Constant.ON_ROAD_HURDLE_INFO[1]).GetTotalHitPoint(1);
        // The rank of the kept Default.json is six road cells at 100 each, 200 for the crossing
        // and the hurdle's hit points, all divided by 10000.
        Assert.Equal((6 * 100 + 200 + box) / 10000f, UserRecord.GetTrackRank(), 4);
        Steps(player, "call TrackEditer BtnLoadDefaultTrack Track8", "frames 60");   // the default track, without hurdles
        Assert.Equal(0.08f, UserRecord.GetTrackRank(), 4);
    }
}
