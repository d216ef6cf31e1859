/*
 * Keeps, for one grid block, where the hand-drawn path stands, and passes finished paths on to
 * tile placement. Each frame Update copies the current, previous and prev-prev node names from
 * PathDraw_Manager while the player draws. It runs Path_Creator while the left button is held or
 * on its release frame, and once the path is complete it runs the completion steps a single time
 * across all blocks through a static flag. PathCompleteManager handles a path that closes at its
 * start: it shifts every track node's history toward the path's second point, then calls
 * Path_Creator. Start turns on every crossroad flag and reads the block's number from its object
 * name.
 */
using UnityEngine;

public partial class Roads_Manager : MonoBehaviour
{

    public int BloackVal;//this is attached with each block
    /// <summary>
    /// Holds Point.Count from the previous GetGrid_Nodes call, not the current one; that call's
    /// guard relies on this.
    /// </summary>
    int NodeCount;
    // put the points in tge strings
    string _Startpoint;
    string _Secondpoint;
    /// <summary>
    /// Node names copied from PathDraw_Manager by GetGrid_Nodes on every hand-drawing frame;
    /// PathCompleteManager shifts them one step and writes the path's second point into
    /// _CurrentNode.
    /// </summary>
    public string _CurrentNode, _PreviousNode,_PrevPrevNode;
    public string ActiveSprite;
    Transform Cur_Obj, Prev_Obj,PrevPrevObj;
    Transform Start_Obj, Second_Obj;
    /// <summary>
    /// Static, so every block shares one flag. The first block whose Update sees a complete path
    /// sets it and runs the completion steps, and the other blocks skip them; each block's Start
    /// sets it back to false.
    /// </summary>
    static bool functioncalledone;
    /// <summary>
    /// Set on left-button press and cleared on release, but only outside crossroads mode, so a
    /// press or release made during that mode leaves it as it was.
    /// </summary>
    public bool IsmousePressed;

    public bool Straight_E_W;
    public bool Straight_N_S;
    public bool CurveCenter_North_West;
    public bool CurveCenter_North_East;
    public bool CurveCenter_Weast_South;
    public bool CurveCenter_East_South;
    public bool Diagonal_SE_NW;
    public bool Diagonal_SW_NE;
    public bool DiagnalAndCenetr_West_SouthEast;
    public bool DiagnalCenter_West_NorthEast;
    public bool DiagnalCenter_North_SouthEast;
    public bool DiagnalAndCenetr_North_SouthWest;
    public bool DiagnalAndCenetr_South_NorthEast;
    public bool DiagnalCenter_South_Northwest;
    public bool DiagnalCenter_East_Southwest;
    public bool DiagnalAndCenetr_east_NorthWest;//8

    public bool Strt_E_Dignl_NE;
    public bool Strt_E_Dignl_SE;
    public bool Strt_N_Dignl_NW;
    public bool Strt_N_Dignl_NE;
    public bool Strt_S_Dignl_SW;
    public bool Strt_S_Dignl_SE;
    public bool Strt_W_Dignl_NW;
    public bool Strt_W_Dignl_SW;
    public bool CurveDiagnol_South_East_West;
    public bool CurveDiagnol_East_North_South;
    public bool CurveDiagnol_West_North_South;
    public bool CurveDiagnol_North_East_West;//12

    /// <summary>
    /// Private counterparts of the public flags below, one per name with an Is_ prefix;
    /// Crossroads_Flags sets every one of them to true when the block starts.
    /// </summary>
    bool Is_Straight_N_E_W_S, Is_Diagonal_N_E_W_S, Is_Strt_EW_Dignl_NE_SW, Is_Strt_NS_Dignl_NW_SE, Is_Strt_E_Dignl_NW_NE_SW, Is_Strt_N_Dignl_NW_SW_SE, Is_Strt_W_Dignl_NE_SE_SW, Is_Strt_S_Dignl_NW_NE_SE, Is_Strt_NEW_Dignl_SW,
        Is_Strt_NWS_Dignl_SE, Is_Strt_WES_Dignl_NE, Is_Strt_NES_Dignl_NW, Is_Strt_EW_Dignl_NW_SE, Is_Strt_NS_Dignl_NE_SW, Is_Strt_E_Dignl_NW_SW_SE, Is_Strt_N_Dignl_NE_SW_SE, Is_Strt_W_Dignl_NE_NW_SE,
        Is_Strt_S_Dignl_NW_NE_SW, Is_Strt_NEW_Dignl_SE, Is_Strt_NWS_Dignl_NE, Is_Strt_WES_Dignl_NW, Is_Strt_NES_Dignl_SW, Is_Strt_N_E_Dignl_NW_SW, Is_Strt_S_E_Dignl_NW_NE, Is_Strt_S_W_Dignl_SE_NE,
        Is_Strt_N_W_Dignl_SE_SW, Is_Strt_N_W_Dignl_NE_SE, Is_Strt_S_W_Dignl_NE_NW, Is_Strt_N_E_Dignl_SW_SE, Is_Strt_S_E_Dignl_SW_NW, Is_Dgnl_NE_W_Dignl_SW_N, Is_Dgnl_NW_S_Dignl_SE_W,
        Is_Dgnl_NW_E_Dignl_SE_N, Is_Dgnl_SW_E_Dignl_NE_S, Is_Center_EN_Dignl_NE_S, Is_Center_NW_Dignl_NW_S, Is_Center_SE_Dignl_SE_W, Is_Center_SW_Dignl_SW_N, Is_Center_SW_Dignl_SW_E,
        Is_Center_SE_Dignl_SE_N, Is_Center_NE_Dignl_NE_W, Is_Center_NW_Dignl_NW_E, Is_Center_SE_Dignl_SE_NW, Is_Center_SW_Dignl_SW_NE, Is_Center_NE_Dignl_SW_NE, Is_Center_NW_Dignl_SE_NW,
        Is_Center_SE_SW_Strt_N_S, Is_Center_NE_NW_Strt_N_S, Is_Center_NE_SE_Strt_E_W, Is_Center_NW_SW_Strt_E_W, Is_Center_SE_SW_Dignl_NW_S, Is_Center_SE_SW_Dignl_NE_S, Is_Center_NE_SE_Dignl_NW_E,
        Is_Center_NW_SW_Dignl_NE_W, Is_Center_NE_NW_Dignl_SE_N, Is_Center_NE_NW_Dignl_SW_N, Is_Center_NE_SE_Dignl_SW_E,Is_Center_NW_SW_Dignl_SE_W, Is_Center_SE_SW_Center_S_W, Is_Center_SE_SW_Center_S_E,
        Is_Center_NE_SE_Center_N_E, Is_Center_NW_SW_Center_N_W, Is_Center_NE_NW_Center_N_W, Is_Center_NE_NW_Center_N_E, Is_Center_NE_SE_Center_S_E, Is_Center_NW_SW_Center_S_W, Is_Center_N_SW_Center_S_NW,
        Is_Center_E_NW_Center_W_EN, Is_Center_S_EN_Center_N_SE, Is_Center_W_ES_Center_E_SW;

    /// <summary>
    /// Public per-block flags; each name here also appears among the Is_ fields above and, with a
    /// G_ prefix, among the crossroads objects below.
    /// </summary>
    public bool Straight_N_E_W_S, Diagonal_N_E_W_S, Strt_EW_Dignl_NE_SW, Strt_NS_Dignl_NW_SE, Strt_E_Dignl_NW_NE_SW, Strt_N_Dignl_NW_SW_SE, Strt_W_Dignl_NE_SE_SW, Strt_S_Dignl_NW_NE_SE, Strt_NEW_Dignl_SW,
        Strt_NWS_Dignl_SE, Strt_WES_Dignl_NE, Strt_NES_Dignl_NW, Strt_EW_Dignl_NW_SE, Strt_NS_Dignl_NE_SW, Strt_E_Dignl_NW_SW_SE, Strt_N_Dignl_NE_SW_SE, Strt_W_Dignl_NE_NW_SE,
        Strt_S_Dignl_NW_NE_SW, Strt_NEW_Dignl_SE, Strt_NWS_Dignl_NE, Strt_WES_Dignl_NW, Strt_NES_Dignl_SW, Strt_N_E_Dignl_NW_SW, Strt_S_E_Dignl_NW_NE, Strt_S_W_Dignl_SE_NE,
        Strt_N_W_Dignl_SE_SW, Strt_N_W_Dignl_NE_SE, Strt_S_W_Dignl_NE_NW, Strt_N_E_Dignl_SW_SE, Strt_S_E_Dignl_SW_NW, Dgnl_NE_W_Dignl_SW_N, Dgnl_NW_S_Dignl_SE_W,
        Dgnl_NW_E_Dignl_SE_N, Dgnl_SW_E_Dignl_NE_S, Center_EN_Dignl_NE_S, Center_NW_Dignl_NW_S, Center_SE_Dignl_SE_W, Center_SW_Dignl_SW_N, Center_SW_Dignl_SW_E,
        Center_SE_Dignl_SE_N, Center_NE_Dignl_NE_W, Center_NW_Dignl_NW_E, Center_SE_Dignl_SE_NW, Center_SW_Dignl_SW_NE, Center_NE_Dignl_SW_NE, Center_NW_Dignl_SE_NW,
        Center_SE_SW_Strt_N_S, Center_NE_NW_Strt_N_S, Center_NE_SE_Strt_E_W, Center_NW_SW_Strt_E_W, Center_SE_SW_Dignl_NW_S, Center_SE_SW_Dignl_NE_S, Center_NE_SE_Dignl_NW_E,
        Center_NW_SW_Dignl_NE_W, Center_NE_NW_Dignl_SE_N, Center_NE_NW_Dignl_SW_N, Center_NE_SE_Dignl_SW_E, Center_NW_SW_Dignl_SE_W, Center_SE_SW_Center_S_W, Center_SE_SW_Center_S_E,
        Center_NE_SE_Center_N_E, Center_NW_SW_Center_N_W, Center_NE_NW_Center_N_W, Center_NE_NW_Center_N_E, Center_NE_SE_Center_S_E, Center_NW_SW_Center_S_W, Center_N_SW_Center_S_NW,
        Center_E_NW_Center_W_EN, Center_S_EN_Center_N_SE, Center_W_ES_Center_E_SW;

    /// <summary>
    /// HideInInspector covers only the field right after it, which is why it is repeated before
    /// each object in this group; the crossroads objects further down carry none and stay visible
    /// in the Inspector.
    /// </summary>
    [HideInInspector]
    // this is gameobject
    public GameObject G_Straight_E_W;
    [HideInInspector]
    public GameObject G_Straight_N_S;
    [HideInInspector]
    public GameObject G_CurveCenter_North_West;
    [HideInInspector]
    public GameObject G_CurveCenter_North_East;
    [HideInInspector]
    public GameObject G_CurveCenter_Weast_South;
    [HideInInspector]
    public GameObject G_CurveCenter_East_South;
    [HideInInspector]
    public GameObject G_Diagonal_SE_NW;
    [HideInInspector]
    public GameObject G_Diagonal_SW_NE;
    [HideInInspector]
    public GameObject G_DiagnalAndCenetr_West_SouthEast;
    [HideInInspector]
    public GameObject G_DiagnalCenter_West_NorthEast;
    [HideInInspector]
    public GameObject G_DiagnalCenter_North_SouthEast;
    [HideInInspector]
    public GameObject G_DiagnalAndCenetr_North_SouthWest;
    [HideInInspector]
    public GameObject G_DiagnalAndCenetr_South_NorthEast;
    [HideInInspector]
    public GameObject G_DiagnalCenter_South_Northwest;
    [HideInInspector]
    public GameObject G_DiagnalCenter_East_Southwest;
    [HideInInspector]
    public GameObject G_DiagnalAndCenetr_east_NorthWest;//8
    [HideInInspector]
    public GameObject G_Strt_E_Dignl_NE;
    [HideInInspector]
    public GameObject G_Strt_E_Dignl_SE;
    [HideInInspector]
    public GameObject G_Strt_N_Dignl_NW;
    [HideInInspector]
    public GameObject G_Strt_N_Dignl_NE;
    [HideInInspector]
    public GameObject G_Strt_S_Dignl_SW;
    [HideInInspector]
    public GameObject G_Strt_S_Dignl_SE;
    [HideInInspector]
    public GameObject G_Strt_W_Dignl_NW;
    [HideInInspector]
    public GameObject G_Strt_W_Dignl_SW;
    [HideInInspector]
    public GameObject G_CurveDiagnol_South_East_West;
    [HideInInspector]
    public GameObject G_CurveDiagnol_East_North_South;
    [HideInInspector]
    public GameObject G_CurveDiagnol_West_North_South;
    [HideInInspector]
    public GameObject G_CurveDiagnol_North_East_West;//12

    // crossroads
    public GameObject G_Straight_N_E_W_S;
    public GameObject G_Strt_EW_Dignl_NE_SW;
    public GameObject G_Strt_NS_Dignl_NW_SE;
    public GameObject G_Diagonal_N_E_W_S;
    public GameObject G_Strt_E_Dignl_NW_NE_SW;
    public GameObject G_Strt_N_Dignl_NW_SW_SE;
    public GameObject G_Strt_W_Dignl_NE_SE_SW;
    public GameObject G_Strt_S_Dignl_NW_NE_SE;
    public GameObject G_Strt_NEW_Dignl_SW;
    public GameObject G_Strt_NWS_Dignl_SE;
    public GameObject G_Strt_WES_Dignl_NE;
    public GameObject G_Strt_NES_Dignl_NW;
    public GameObject G_Strt_EW_Dignl_NW_SE;
    public GameObject G_Strt_NS_Dignl_NE_SW;
    public GameObject G_Strt_E_Dignl_NW_SW_SE;
    public GameObject G_Strt_N_Dignl_NE_SW_SE;
    public GameObject G_Strt_W_Dignl_NE_NW_SE;
    public GameObject G_Strt_S_Dignl_NW_NE_SW;
    public GameObject G_Strt_NEW_Dignl_SE;
    public GameObject G_Strt_NWS_Dignl_NE;
    public GameObject G_Strt_WES_Dignl_NW;
    public GameObject G_Strt_NES_Dignl_SW;
    public GameObject G_Strt_N_E_Dignl_NW_SW;
    public GameObject G_Strt_S_E_Dignl_NW_NE;
    public GameObject G_Strt_S_W_Dignl_SE_NE;
    public GameObject G_Strt_N_W_Dignl_SE_SW;
    public GameObject G_Strt_N_W_Dignl_NE_SE;
    public GameObject G_Strt_S_W_Dignl_NE_NW;
    public GameObject G_Strt_N_E_Dignl_SW_SE;
    public GameObject G_Strt_S_E_Dignl_SW_NW;
    public GameObject G_Dgnl_NE_W_Dignl_SW_N;
    public GameObject G_Dgnl_NW_S_Dignl_SE_W;
    public GameObject G_Dgnl_NW_E_Dignl_SE_N;
    public GameObject G_Dgnl_SW_E_Dignl_NE_S;
    public GameObject G_Center_EN_Dignl_NE_S;
    public GameObject G_Center_NW_Dignl_NW_S;
    public GameObject G_Center_SE_Dignl_SE_W;
    public GameObject G_Center_SW_Dignl_SW_N;
    public GameObject G_Center_SW_Dignl_SW_E;
    public GameObject G_Center_SE_Dignl_SE_N;
    public GameObject G_Center_NE_Dignl_NE_W;
    public GameObject G_Center_NW_Dignl_NW_E;
    public GameObject G_Center_SE_Dignl_SE_NW;
    public GameObject G_Center_SW_Dignl_SW_NE;
    public GameObject G_Center_NE_Dignl_SW_NE;
    public GameObject G_Center_NW_Dignl_SE_NW;
    public GameObject G_Center_SE_SW_Strt_N_S;
    public GameObject G_Center_NE_NW_Strt_N_S;
    public GameObject G_Center_NE_SE_Strt_E_W;
    public GameObject G_Center_NW_SW_Strt_E_W;
    public GameObject G_Center_SE_SW_Dignl_NW_S;
    public GameObject G_Center_SE_SW_Dignl_NE_S;
    public GameObject G_Center_NE_SE_Dignl_NW_E;
    public GameObject G_Center_NW_SW_Dignl_NE_W;
    public GameObject G_Center_NE_NW_Dignl_SE_N;
    public GameObject G_Center_NE_NW_Dignl_SW_N;
    public GameObject G_Center_NE_SE_Dignl_SW_E;
    public GameObject G_Center_NW_SW_Dignl_SE_W;
    public GameObject G_Center_SE_SW_Center_S_W;
    public GameObject G_Center_SE_SW_Center_S_E;
    public GameObject G_Center_NE_SE_Center_N_E;
    public GameObject G_Center_NW_SW_Center_N_W;
    public GameObject G_Center_NE_NW_Center_N_W;
    public GameObject G_Center_NE_NW_Center_N_E;
    public GameObject G_Center_NE_SE_Center_S_E;
    public GameObject G_Center_NW_SW_Center_S_W;
    public GameObject G_Center_N_SW_Center_S_NW;
    public GameObject G_Center_E_NW_Center_W_EN;
    public GameObject G_Center_S_EN_Center_N_SE;
    public GameObject G_Center_W_ES_Center_E_SW;

    /// <summary>
    /// Every block's Start assigns itself here, so when many blocks exist the field points at
    /// whichever block ran Start last.
    /// </summary>
    public static Roads_Manager instance;

    /// <summary>
    /// Order matters here: instance is set before Crossroads_Flags runs, and that method can throw
    /// a FormatException from int.Parse. If it does, the rest of Start is skipped, including the
    /// reset of the shared flag.
    /// </summary>
    void Start()
    {

        instance = this;
        Crossroads_Flags();
        functioncalledone = false;
    }

    void Update()
    {

        // While the player draws by hand, refresh this block's copy of the node names every frame.
        if (PathDraw_Manager.instance.IsHanddrawn)
        {
            GetGrid_Nodes();
        }

        

        // The shared flag is set before any of the calls, so neither other blocks nor this one on
        // later frames repeat the completion work while CompletePath stays true.
        if (PathDraw_Manager.instance.CompletePath & !functioncalledone)
        {
            functioncalledone = true;
            // The start-tile, path-direction and track-direction steps run only when this block's
            // current node equals the path's second point; Crossroads_Activator below runs in
            // either case.
            if (PathDraw_Manager.instance.Point[1] == _CurrentNode)
            {
                Checker();
                PathDirection_Getter();
                Track_Managers.instance.Get_PathDirection();
            }

            Crossroads_Activator();

        }

        // Button state is tracked only outside crossroads mode, so a drag cannot start or end
        // while crossroads are being handled.
        if (!PathDraw_Manager.instance.IsCrossroads) {
            if (Input.GetMouseButtonDown(0))
            {
                IsmousePressed = true;
            }

            if (Input.GetMouseButtonUp(0))
            {
                IsmousePressed = false;
            }
        }

        // Including GetMouseButtonUp lets the release frame still reach Path_Creator, even though
        // IsmousePressed was cleared just above on that same frame.
        if (!PathDraw_Manager.instance.IsCrossroads && (IsmousePressed || Input.GetMouseButtonUp(0)))
        {
            // Path_Creator runs only while a line is being drawn by hand; both PathDraw_Manager
            // flags must be true.
            if (PathDraw_Manager.instance.IsDrwline && PathDraw_Manager.instance.IsHanddrawn)
            {
                Path_Creator();
            }
        }
    }
    /// <summary>
    /// Copies the drawing state from PathDraw_Manager into this block. The guard reads NodeCount
    /// before it is refreshed, so it uses the count from the previous call. For example, if Point
    /// grows from 1 to 2 entries, this call skips the read because NodeCount is still 1; the next
    /// call sees 2 and fills _Startpoint.
    /// </summary>
    void GetGrid_Nodes()
    {
        if (NodeCount >= 2)
        {
             // Point[1] is the second entry, so the list needs at least two points before it can
             // be read.
             _Startpoint = PathDraw_Manager.instance.Point[1];//stores the second point 
        }
        // Stored after the read, so the next call's guard sees this call's count.
        NodeCount = PathDraw_Manager.instance.Point.Count;
        _CurrentNode = PathDraw_Manager.instance.Current_node;              
       _PreviousNode = PathDraw_Manager.instance.Previous_node;
       _PrevPrevNode = PathDraw_Manager.instance.PrevPrev_node;

    }
    // the path closed by releasing next to the start (PathDraw_Manager.PathMatcher): every cell takes the start
    // as its current node, as when the drag reaches it, the last cell turns to the start (Path_Creator),
    // and Update's completion then fixes the start tile (Checker) and adds the last direction
    public void PathCompleteManager()
    {
        // Every block on the track is updated, not only this one, so all of them agree that the
        // path now leads back to the start.
        foreach (Transform node in PathDraw_Manager.instance.TrackNode)
        {
            // Each track node must carry a Roads_Manager; without one, road is null and the next
            // line throws a NullReferenceException.
            Roads_Manager road = node.GetComponent<Roads_Manager>();
            // The history is shifted oldest first, so no value is overwritten before it is copied.
            // For example, a node with current B and previous A ends with current Point[1],
            // previous B and prev-prev A.
            road._PrevPrevNode = road._PreviousNode;
            road._PreviousNode = road._CurrentNode;
            road._CurrentNode = PathDraw_Manager.instance.Point[1];
        }
        // Called on this block only after every node has been shifted, so Path_Creator sees the
        // start as the current node.
        Path_Creator();
    }
    /// <summary>
    /// Called once from Start, before any Update, so each crossroad flag is already on when the
    /// first frame runs.
    /// </summary>
    void Crossroads_Flags()
    {
        // A chained assignment: the value true flows right to left through every Is_ flag, so none
        // of them is left at its default of false.
        Is_Straight_N_E_W_S = Is_Diagonal_N_E_W_S = Is_Strt_EW_Dignl_NE_SW = Is_Strt_NS_Dignl_NW_SE = Is_Strt_E_Dignl_NW_NE_SW = Is_Strt_N_Dignl_NW_SW_SE = Is_Strt_W_Dignl_NE_SE_SW
        = Is_Strt_S_Dignl_NW_NE_SE = Is_Strt_NEW_Dignl_SW = Is_Strt_NWS_Dignl_SE = Is_Strt_WES_Dignl_NE = Is_Strt_NES_Dignl_NW = Is_Strt_EW_Dignl_NW_SE = Is_Strt_NS_Dignl_NE_SW
        = Is_Strt_E_Dignl_NW_SW_SE = Is_Strt_N_Dignl_NE_SW_SE = Is_Strt_W_Dignl_NE_NW_SE = Is_Strt_S_Dignl_NW_NE_SW = Is_Strt_NEW_Dignl_SE = Is_Strt_NWS_Dignl_NE = Is_Strt_WES_Dignl_NW
        = Is_Strt_NES_Dignl_SW = Is_Strt_N_E_Dignl_NW_SW = Is_Strt_S_E_Dignl_NW_NE = Is_Strt_S_W_Dignl_SE_NE = Is_Strt_N_W_Dignl_SE_SW = Is_Strt_N_W_Dignl_NE_SE = Is_Strt_S_W_Dignl_NE_NW
        = Is_Strt_N_E_Dignl_SW_SE = Is_Strt_S_E_Dignl_SW_NW = Is_Dgnl_NE_W_Dignl_SW_N = Is_Dgnl_NW_S_Dignl_SE_W = Is_Dgnl_NW_E_Dignl_SE_N = Is_Dgnl_SW_E_Dignl_NE_S
        = Is_Center_EN_Dignl_NE_S = Is_Center_NW_Dignl_NW_S = Is_Center_SE_Dignl_SE_W = Is_Center_SW_Dignl_SW_N = Is_Center_SW_Dignl_SW_E = Is_Center_SE_Dignl_SE_N = Is_Center_NE_Dignl_NE_W
        = Is_Center_NW_Dignl_NW_E = Is_Center_SE_Dignl_SE_NW = Is_Center_SW_Dignl_SW_NE = Is_Center_NE_Dignl_SW_NE = Is_Center_NW_Dignl_SE_NW = Is_Center_SE_SW_Strt_N_S
        = Is_Center_NE_NW_Strt_N_S = Is_Center_NE_SE_Strt_E_W = Is_Center_NW_SW_Strt_E_W = Is_Center_SE_SW_Dignl_NW_S = Is_Center_SE_SW_Dignl_NE_S = Is_Center_NE_SE_Dignl_NW_E
        = Is_Center_NW_SW_Dignl_NE_W = Is_Center_NE_NW_Dignl_SE_N = Is_Center_NE_NW_Dignl_SW_N = Is_Center_NE_SE_Dignl_SW_E = Is_Center_NW_SW_Dignl_SE_W = Is_Center_SE_SW_Center_S_W
        = Is_Center_SE_SW_Center_S_E = Is_Center_NE_SE_Center_N_E = Is_Center_NW_SW_Center_N_W = Is_Center_NE_NW_Center_N_W = Is_Center_NE_NW_Center_N_E = Is_Center_NE_SE_Center_S_E
        = Is_Center_NW_SW_Center_S_W = Is_Center_N_SW_Center_S_NW = Is_Center_E_NW_Center_W_EN = Is_Center_S_EN_Center_N_SE = Is_Center_W_ES_Center_E_SW = true;
        // The block's number comes from its GameObject name, so the name must be integer text such
        // as "12"; any other name makes int.Parse throw a FormatException. GetComponent returns
        // the first Roads_Manager on this object, which is this one when it is the only such
        // component.
        gameObject.GetComponent<Roads_Manager>().BloackVal = int.Parse(name);
    }
}
