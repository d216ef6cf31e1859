// The DrawPath scene: the track builder. A grid of 4 rows of 5 cells in the x-z plane, 10 units a cell, seen
// from above by an orthographic camera (cell centres on screen at x 352, 496, 640, 784, 928 for columns 0-4
// and y 144, 288, 432, 576 for rows 0-3), so that the mouse drags the DrawCar over the cells under it.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
    // A cell's road sprites in GridManager's sprite-id order (1..98), named as Roads_Manager.ActiveSprite names them;
    // its G_ field is the name with Weast, East_West and North_South spelled as the fields spell them.
    static readonly string[] RoadSprites = ("Straight_E_W Straight_N_S Diagonal_SE_NW Diagonal_SW_NE CurveCenter_North_West CurveCenter_North_East "
        + "CurveCenter_West_South CurveCenter_East_South Strt_E_Dignl_NE Strt_E_Dignl_SE Strt_N_Dignl_NW Strt_N_Dignl_NE Strt_S_Dignl_SW "
        + "Strt_S_Dignl_SE Strt_W_Dignl_NW Strt_W_Dignl_SW DiagnalAndCenetr_West_SouthEast DiagnalCenter_West_NorthEast "
        + "DiagnalCenter_North_SouthEast DiagnalAndCenetr_North_SouthWest DiagnalAndCenetr_South_NorthEast DiagnalCenter_South_Northwest "
        + "DiagnalCenter_East_Southwest DiagnalAndCenetr_east_NorthWest CurveDiagnol_South_EastWest CurveDiagnol_East_NorthSouth "
        + "CurveDiagnol_West_NorthSouth CurveDiagnol_North_EastWest Straight_N_E_W_S Diagonal_N_E_W_S Strt_EW_Dignl_NE_SW Strt_NS_Dignl_NW_SE "
        + "Strt_E_Dignl_NW_NE_SW Strt_N_Dignl_NW_SW_SE Strt_W_Dignl_NE_SE_SW Strt_S_Dignl_NW_NE_SE Strt_NEW_Dignl_SW Strt_NWS_Dignl_SE "
        + "Strt_WES_Dignl_NE Strt_NES_Dignl_NW Strt_EW_Dignl_NW_SE Strt_NS_Dignl_NE_SW Strt_E_Dignl_NW_SW_SE Strt_N_Dignl_NE_SW_SE "
        + "Strt_W_Dignl_NE_NW_SE Strt_S_Dignl_NW_NE_SW Strt_NEW_Dignl_SE Strt_NWS_Dignl_NE Strt_WES_Dignl_NW Strt_NES_Dignl_SW "
        + "Strt_N_E_Dignl_NW_SW Strt_S_E_Dignl_NW_NE Strt_S_W_Dignl_SE_NE Strt_N_W_Dignl_SE_SW Strt_N_W_Dignl_NE_SE Strt_S_W_Dignl_NE_NW "
        + "Strt_N_E_Dignl_SW_SE Strt_S_E_Dignl_SW_NW Dgnl_NE_W_Dignl_SW_N Dgnl_NW_S_Dignl_SE_W Dgnl_NW_E_Dignl_SE_N Dgnl_SW_E_Dignl_NE_S "
        + "Center_EN_Dignl_NE_S Center_NW_Dignl_NW_S Center_SE_Dignl_SE_W Center_SW_Dignl_SW_N Center_SW_Dignl_SW_E Center_SE_Dignl_SE_N "
        + "Center_NE_Dignl_NE_W Center_NW_Dignl_NW_E Center_SE_Dignl_SE_NW Center_SW_Dignl_SW_NE Center_NE_Dignl_SW_NE Center_NW_Dignl_SE_NW "
        + "Center_SE_SW_Strt_N_S Center_NE_NW_Strt_N_S Center_NE_SE_Strt_E_W Center_NW_SW_Strt_E_W Center_SE_SW_Dignl_NW_S "
        + "Center_SE_SW_Dignl_NE_S Center_NE_SE_Dignl_NW_E Center_NW_SW_Dignl_NE_W Center_NE_NW_Dignl_SE_N Center_NE_NW_Dignl_SW_N "
        + "Center_NE_SE_Dignl_SW_E Center_NW_SW_Dignl_SE_W Center_SE_SW_Center_S_W Center_SE_SW_Center_S_E Center_NE_SE_Center_N_E "
        + "Center_NW_SW_Center_N_W Center_NE_NW_Center_N_W Center_NE_NW_Center_N_E Center_NE_SE_Center_S_E Center_NW_SW_Center_S_W "
        + "Center_N_SW_Center_S_NW Center_E_NW_Center_W_EN Center_S_EN_Center_N_SE Center_W_ES_Center_E_SW").Split(' ');
    // the cell's sprite groups 0-6 (GridManager.SpriteLogic): the first and last sprite id of each
    static readonly int[,] RoadGroups = { { 1, 2 }, { 5, 8 }, { 3, 4 }, { 17, 24 }, { 9, 16 }, { 25, 28 }, { 29, 98 } };

    /// <summary>
    /// Builds the track editor in a fixed order. The grid comes first, so Grid's children 0-3 are
    /// the rows; then come the edges, camera, car, managers and the placeholders their fields point
    /// to.
    /// </summary>
    static void DrawPath()
    {
        GameObject grid = new GameObject("Grid");
        grid.AddComponent<GridManager>();
        for (int row = 0; row < 4; row++)
        {
            Transform rowObject = new GameObject("Row" + row).transform;
            rowObject.SetParent(grid.transform);
            // Cells are numbered row by row, so row 2, column 3 is cell 13, placed under Row2.
            for (int col = 0; col < 5; col++) Cell(row * 5 + col, rowObject);
        }
        // children 4-7: the edges around the grid, shown while a path is drawn
        float[,] edges = { { -30, 0, 10, 60 }, { 30, 0, 10, 60 }, { 0, -25, 70, 10 }, { 0, 25, 70, 10 } };
        // The bars frame the 50 by 40 grid from outside. The side bars span |x| 25 to 35 and z -30
        // to 30; the others span |z| 20 to 30 and x -35 to 35, so their corners overlap.
        for (int e = 0; e < 4; e++)
        {
            GameObject edge = new GameObject("NonGrid" + e) { tag = "NonGrid" };
            edge.transform.SetParent(grid.transform);
            edge.transform.position = new Vector3(edges[e, 0], 0f, edges[e, 1]);
            edge.AddComponent<BoxCollider>().size = new Vector3(edges[e, 2], 1f, edges[e, 3]);
            edge.SetActive(true);
        }

        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        // Looking straight down from y 50, screen right is +x and screen up is +z. Size 25 shows
        // 50 units of z, so at 144 pixels per cell, cell 0 at x -20, z -15 lands on screen at 352,
        // 144.
        camera.AddComponent<Camera>().orthographicSize = 25f;
        camera.AddComponent<CameraHandler>();
        camera.transform.position = new Vector3(0f, 50f, 0f);
        camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);

        GameObject car = new GameObject("DrawCar") { tag = "DrawCar" };
        // The car starts at z -60, outside the z range of -25 to 25 that the camera shows.
        car.transform.position = new Vector3(0f, 40f, -60f);
        car.AddComponent<BoxCollider>().size = new Vector3(30f, 1f, 30f);
        car.AddComponent<MovingCar>().Speed = 1f;

        PathDraw_Manager draw = Script<PathDraw_Manager>("PathDraw");
        draw.Car = car;
        draw.ContinueTrack = Host.Blank("ContinueTrack");

        GameObject left = Host.Blank("PannelLeft");
        EventManager events = Script<EventManager>("EventManager");
        events.Pointer = Hidden("Pointer");
        // Lifting the finger on Pointer, as Player's mouse "up" does after a "down" on it, reaches
        // PointerTap and so Crossroad_Calculation.
        events.Pointer.AddComponent<PointerTap>().draw = draw;
        // The left panel's buttons are taken from its children 2, 3 and 4, in that order.
        events.Buttons = new[] { 2, 3, 4 }.Select(i => left.transform.GetChild(i).GetComponent<Button>()).ToArray();

        Hud();

        // the right panel's sliders: on-road hurdles 1-7, off-road hurdles 1-10, templates
        GameObject right = Host.Blank("PannelRight");
        TrackEditerEvent editor = Script<TrackEditerEvent>("TrackEditer");
        // Each field holds the slider's list, not the slider itself. The Templates slider gets no
        // hurdle buttons, and nothing here keeps it.
        editor.tempHurdleManagerOnRoad = Slider(right.transform, "OnRoad", 7, true);
        editor.tempHurdleManagerOffRoad = Slider(right.transform, "OffRoad", 10, false);
        Slider(right.transform, "Templates", 0, false);
        foreach (string arrow in new[] { "ArrowUp", "ArrowDown" }) Host.Blank(arrow).AddComponent<UIButtonEvent>();
        editor.LoadingBar = Hidden("LoadingBar");
        editor.Loading_Screen = Hidden("Loading_Screen");
        // Each name must match a public field of TrackEditerEvent, or GetField returns null and
        // SetValue throws.
        foreach (string popup in new[] { "tempUpgradeClam", "tempNoCoinPopup", "tipsOne", "tipsTwo", "tipsThree", "tipsFour", "tipsFive", "tipsSix",
            "tipsSevan", "tipsEight", "HandTips_1", "HandTips_2", "Armory_HandTips" })
            typeof(TrackEditerEvent).GetField(popup).SetValue(editor, Hidden(popup));

        Track_Managers tracks = Script<Track_Managers>("TrackManager");
        tracks.SaveTrack_Screen = Hidden("SaveTrack_Screen");
        tracks.AddTrack_Screen = Hidden("AddTrack_Screen");
        Script<SessionManager>("SessionManager");
        Script<HurdleData_Manager>("HurdleData");

        HurdleGroup hurdles = Script<HurdleGroup>("HurdleGroup");
        hurdles.tempHurdleInfo = Hidden("HurdleInfo");
        hurdles.tempHurdleUpgrade = Hidden("HurdleUpgrade");
        hurdles.tempHurdleOption = Hidden("HurdleOption");
        // the drag images: on-road hurdle i at i, off-road hurdle i at i + 7
        hurdles.tempHurdle = new GameObject[18];
        // Off-road hurdle 10 therefore lands at index 17, the last of the 18 images.
        for (int i = 0; i < 18; i++)
        {
            GameObject image = Hidden("Hurdle" + i);
            image.tag = "Draggable";
            image.AddComponent<Hurdle>();
            image.AddComponent<BoxCollider>().enabled = false;
            hurdles.tempHurdle[i] = image;
        }
        Sizes(6, "tempSpriteIcon");
        Sizes(24, "tempOnRoadSprite");
        Sizes(33, "tempOffRoadSprite");
        Sizes(10, "BtnSprite");
        Sizes(4, "sheet");
    }

    /// <summary>The Pointer's tap as set in the editor: the finger lifting on it calls PathDraw_Manager.Crossroad_Calculation,
    /// as the event system does within that frame, before the scripts' Update.</summary>
    class PointerTap : MonoBehaviour, IPointerUpHandler
    {
        /// <summary>
        /// Set by DrawPath to the scene's PathDraw_Manager when the Pointer is built.
        /// </summary>
        public PathDraw_Manager draw;
        public void OnPointerUp(PointerEventData data) { draw.Crossroad_Calculation(); }
    }

    /// <summary>Cell i: its road sprites (each with a start mark and an on-road and off-road hurdle slot), child 7 the red/green sheet.</summary>
    static void Cell(int i, Transform row)
    {
        GameObject cell = new GameObject(i.ToString()) { tag = "ROAD_BLOCK" };
        cell.transform.SetParent(row);
        // Column i % 5 and row i / 5 centre the grid on the origin. Cell 13 (row 2, column 3) sits
        // at x 10, z 5, and the cells cover x -25 to 25 and z -20 to 20.
        cell.transform.position = new Vector3((i % 5 - 2) * 10f, 0f, (i / 5 - 1.5f) * 10f);
        // Each collider fills exactly its 10 by 10 cell, so neighbouring colliders meet without
        // overlap.
        cell.AddComponent<BoxCollider>().size = new Vector3(10f, 1f, 10f);
        Roads_Manager roads = cell.AddComponent<Roads_Manager>();
        cell.AddComponent<Raycaster>();
        cell.AddComponent<HurdleInfo>();
        // The ranges 1-2, 5-8, 3-4, 17-24, 9-16, 25-28 and 29-98 cover each id once, giving 98
        // sprites a cell, though G1 holds ids that come after G2's.
        for (int g = 0; g < 7; g++)
        {
            Transform group = new GameObject("G" + g).transform;
            group.SetParent(cell.transform, false);
            for (int id = RoadGroups[g, 0]; id <= RoadGroups[g, 1]; id++)
            {
                string name = RoadSprites[id - 1];
                GameObject sprite = new GameObject(name);
                sprite.transform.SetParent(group, false);
                // Each sprite gets its start mark and two slots. The on-road slot is 4 units wide
                // at the sprite's centre; the off-road slot is 3 wide at 3.5, 3.5 toward the +x,
                // +z corner. Both sit 2 units up.
                Hidden("Start").transform.SetParent(sprite.transform, false);
                Slot<OnRoadPointer>("onRoad", sprite.transform, new Vector3(0f, 2f, 0f), 4f).key = 0;
                Slot<OffRoadPointer>("offRoad", sprite.transform, new Vector3(3.5f, 2f, 3.5f), 3f).key = 0;
                // Deactivated only once its children are attached, so every road sprite starts
                // hidden.
                sprite.SetActive(false);
                // For example, CurveCenter_West_South becomes G_CurveCenter_Weast_South, and
                // CurveDiagnol_East_NorthSouth becomes G_CurveDiagnol_East_North_South. A name
                // with no such public field makes GetField return null and SetValue throw.
                string field = "G_" + name.Replace("CurveCenter_West", "CurveCenter_Weast").Replace("EastWest", "East_West").Replace("NorthSouth", "North_South");
                typeof(Roads_Manager).GetField(field).SetValue(roads, sprite);
            }
        }
        // It is added after groups G0-G6, which fixes its index. It sits 1 unit above the cell,
        // with its renderer and collider disabled.
        GameObject sheet = new GameObject("RedSheet");
        sheet.transform.SetParent(cell.transform, false);
        sheet.transform.localPosition = new Vector3(0f, 1f, 0f);
        sheet.AddComponent<BoxCollider>().size = new Vector3(10f, 0.5f, 10f);
        sheet.GetComponent<BoxCollider>().enabled = false;
        sheet.AddComponent<SpriteRenderer>().enabled = false;
        sheet.AddComponent<RedGreenSheetLogic>();
    }

    static T Slot<T>(string name, Transform sprite, Vector3 at, float size) where T : MonoBehaviour
    {
        // The slot starts with tag NO and its collider disabled. The T component is returned so
        // the caller can set its key.
        GameObject slot = new GameObject(name) { tag = "NO" };
        slot.transform.SetParent(sprite, false);
        slot.transform.localPosition = at;
        slot.AddComponent<BoxCollider>().size = new Vector3(size, 0.5f, size);
        slot.GetComponent<BoxCollider>().enabled = false;
        slot.AddComponent<SpriteRenderer>();
        slot.AddComponent<Animator>();
        return slot.AddComponent<T>();
    }

    /// <summary>A hidden slider of the right panel; its list (child 0) holds the hurdle buttons "1".."count" after a title.</summary>
    static GameObject Slider(Transform panel, string name, int count, bool isOnRoad)
    {
        // The children are built before the slider is deactivated. The title comes first, so
        // hurdle button k is the list's child k: for OnRoad, child 3 is button "3", with isOnRoad
        // true.
        GameObject slider = Host.Blank(name);
        slider.transform.SetParent(panel, false);
        GameObject list = Host.Blank(name + "List");
        list.transform.SetParent(slider.transform, false);
        Host.Blank("Title").transform.SetParent(list.transform, false);
        for (int i = 1; i <= count; i++)
        {
            GameObject button = Host.Blank(i.ToString());
            button.transform.SetParent(list.transform, false);
            button.AddComponent<HurdleManager>().isOnRoad = isOnRoad;
        }
        slider.SetActive(false);
        return list;
    }
}
