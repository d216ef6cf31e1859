/*
 * Turns a pointer drag over a grid of 20 road nodes named "0" to "19" into a closed track. While
 * the button is held, a downward raycast from Car appends each node it hits to Point and shifts
 * Current_node, Previous_node and PrevPrev_node along. Stepping back onto the previous node trims
 * Point, and Crossroad_Calculation steps back two nodes after a crossing. On release, PathMatcher
 * completes the loop if the last node neighbours the start node Point[1]. Otherwise it shows a
 * continue prompt, or a redraw popup that reloads the DrawPath scene. Node state is shared through
 * each node's Raycaster.Counter and its Roads_Manager road flags.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One scene component, reached by other classes through instance. Update drives drawing and
/// FixedUpdate recounts the roads of the previous node. The public methods (ShowErrorMessage,
/// Redraw_Calculation, ContinueMsgDeactive, HideTrackMsgPopup, Crossroad_Calculation,
/// BackTrack_Calculations, NonGridPathCheckers) can also be called from outside this class.
/// </summary>
public class PathDraw_Manager : MonoBehaviour {
    /// <summary>
    /// Set in Awake. If several objects carry this component, the last one to wake is the one that
    /// other code reaches.
    /// </summary>
    public static PathDraw_Manager instance;
    private RaycastHit hit;
    private Ray ray;
    /// <summary>
    /// Its position is the origin of the downward rays in Raycaster and BackTrack_Calculations.
    /// This class moves it only when parking it over a node at height 40.
    /// </summary>
    public GameObject Car;
    /// <summary>
    /// Neighbour indices of the start node, filled by GetAdjusantNodes when the second node is hit.
    /// The value -1 marks a side where the grid ends, so no node index can match it.
    /// </summary>
    private int RowAdj1, RowAdj2, ColumnAdj1, ColumnAdj2, DiagAdj1, DiagAdj2, DiagAdj3, DiagAdj4;
    /// <summary>
    /// IsHanddrawn enables drawing. CompletePath stops the completion check once the loop is
    /// closed. ISBacktrack stays true after the pointer returns to the previous node. IsCrossroads,
    /// when true, starts the crossing handling in Update and blocks drawing input.
    /// </summary>
    public bool IsHanddrawn, CompletePath, ISBacktrack, IsCrossroads;
    /// <summary>
    /// IsDrwline and IsmousePressed gate the per-frame raycasts. IsPathdraw blocks new drawing
    /// input once a path has ended or been thrown away. IsTrue suppresses the direction call on a
    /// hit and is cleared on every hit after the second. IscrossroadCallOne makes the crossing
    /// setup in Update run once.
    /// </summary>
    internal bool IsDrwline, IsTrue, IsAdjusnt, IsmousePressed, IsPathdraw, IsnotCrossroad, IscrossroadCallOne;
    /// <summary>
    /// One-shot guards: functioncalled covers the completion work in Pathcompleted_Checker and
    /// Ischeck covers the path checks in PathMatcher. In this class both are cleared only in Awake.
    /// </summary>
    private bool functioncalled, Ischeck;
    /// <summary>
    /// Names of the nodes hit, in order. Point[1] is treated as the start of the loop, and
    /// PathMatcher appends it again when the loop closes.
    /// </summary>
    internal List<string> Point = new List<string>();
    /// <summary>
    /// Trimmed in step with Point: one entry per backtrack and two per crossing.
    /// </summary>
    internal List<string> Directions = new List<string>();
    /// <summary>
    /// The last three names in Point, newest in Current_node. They are re-read from the tail of
    /// Point after every trim.
    /// </summary>
    public string Startpoint, PrevPrev_node, Previous_node, Current_node;
    internal List<string> ActiveSprite=new List<string>();
    /// <summary>
    /// Continue prompt, placed on the current node when a drag ends early but can still be resumed.
    /// </summary>
    public GameObject ContinueTrack;
    /// <summary>
    /// Names of the active road sprites of the current, previous and previous-previous nodes.
    /// Spritename_Getter captures them, and Crossroad_Calculation later finds the sprites by these
    /// names.
    /// </summary>
    public string CurActiveSpritename;
    public string PrevActiveSpritename;
    public string PrevPrevActiveSpriteName;
    public GameObject MessageBox;
    /// <summary>
    /// Nodes whose roads Deactivate_NonPathroads clears. NonGridPathCheckers caps the list at 20
    /// entries.
    /// </summary>
    internal List<string> Rpoint = new List<string>();
    /// <summary>
    /// The 20 node transforms, filled row by row in Start.
    /// </summary>
    internal List<Transform> TrackNode = new List<Transform>();
    /// <summary>
    /// Drawn in world space. Its vertex count is reset to zero whenever a drawing starts, finishes
    /// or is dropped.
    /// </summary>
    public LineRenderer line;
    /// <summary>
    /// World positions already pushed to line by DrawLine. Cleared when drawing resumes, backtracks
    /// or hits a crossing.
    /// </summary>
    List<Vector3> pointscount;
    Vector3 mousePos, FirstHit;
	internal int DrawTrackValue;
    // to show popup
    public GameObject TrackCompleted, RedrawTrack,CrossRoad;

    //creating intance of the script
    void Awake() {
        // Resets every drawing flag and hides the line before any Start or Update runs, so a
        // freshly loaded scene begins with an empty path.
        ISBacktrack = false;
        CompletePath = false;
        IsAdjusnt = false;
        IsDrwline = false;
        instance = this;
        line.enabled = false;
        line.SetVertexCount(0);
        line.useWorldSpace = true; // make it work world space always
        functioncalled = false;
        IscrossroadCallOne = false;
        Ischeck = false;
        pointscount = new List<Vector3>();
        // The continue prompt stays hidden until ContinueTrack_Calculation shows it.
        ContinueTrack.SetActive(false);
    }

    void Start()
    {
        // Collects node j of row i under the Grid object, so TrackNode[i * 5 + j] holds row i,
        // column j. For example, TrackNode[7] is row 1, column 2.
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                Transform grid = GameObject.Find("Grid").transform;
                TrackNode.Add(grid.transform.GetChild(i).GetChild(j));
            }
        }
    }

    // UPDATE CALL TO OPERATING DIFFERENT FUNCTIONS
    void Update()
    {
        //Check whether the completepath is done or not
        if (!CompletePath)
        {
            // Runs every frame until CompletePath is set. It only acts once Point holds more than
            // four names.
            Pathcompleted_Checker();
        }
        
        //Enable and Disable the COlliders for roads if CROSS ROADS occur IN CENTERING NODE ATTACHED TO RED OUTLINE
        if (IsCrossroads&&!IscrossroadCallOne)
        {        
            // Crossing setup: the three active sprite names are captured first so
            // Crossroad_Calculation can find those sprites by name.
            Spritename_Getter ();
            EventManager.instance.Pointer.SetActive (true);
            // The pointer and the car are both parked over PrevPrev_node at height 40. The car is
            // then hidden while the crossing is resolved.
            EventManager.instance.Pointer.transform.position = new Vector3(GameObject.Find(PrevPrev_node).transform.position.x, 40, GameObject.Find(PrevPrev_node).transform.position.z);
            Car.transform.position = new Vector3(GameObject.Find(PrevPrev_node).transform.position.x, 40, GameObject.Find(PrevPrev_node).transform.position.z);
			Car.SetActive(false);
            EventManager.instance.ButtonDeactivate ();
            SoundManager.instance.PlaySfx (SoundManager.instance.WEP_DRAW_ERROR);
            // Makes this block run once. In this class the flag is cleared only in Awake.
            IscrossroadCallOne = true;
        }

        //Junction will draw for HANDDRAWN
        if (!IsCrossroads&&!IsPathdraw && IsHanddrawn)
        {         
            // A press arms drawing. Input is ignored here while IsPathdraw or IsCrossroads is set.
            if (Input.GetMouseButtonDown(0))
            {
                IsDrwline = true;
                IsmousePressed = true;
            }
                //DRAW CALL FOR MANUALDRAW
                if (IsDrwline && IsHanddrawn)
                {
                    // A fresh press clears the line. A release hands the recorded nodes to
                    // PathMatcher to be judged.
                    if (Input.GetMouseButtonDown(0))
                    {
                        IsmousePressed = true;
                        line.SetVertexCount(0);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // PathMatcher either closes the loop, offers the continue prompt or throws
                        // the drawing away.
                        PathMatcher();
                    }
                }
           
        }

        //Checking Coliders while Path is Drawn
        if ( IsmousePressed&&IsDrwline && !IsCrossroads&&IsHanddrawn  && !CompletePath) {
            // Backtracking is checked first. When it trims the last two names, Raycaster in the
            // same frame hits the node under the car again and appends it back, so the net effect
            // is one node removed. For example, Point [a,b,c,d] with the car back on c becomes
            // [a,b] and then [a,b,c].
            BackTrack_Calculations (); // Load the BACK POINT ADJUSANT NODES

            Raycaster();
        }

       
    }
      
    //Raycaster if CROSSCHECK requried
    private void FixedUpdate()
    {
        
        // Recounts the roads of Previous_node each physics step while drawing forward. It needs at
        // least two names so that Previous_node names a node.
        if (!ISBacktrack && !IsCrossroads && IsmousePressed  &&IsHanddrawn&& Point != null && Point.Count > 1)
        {
            RoadCounter_Checker();
        }
    }

    /// <summary>
    /// Detects a loop that closed during the drag. Once Point holds more than four names and the
    /// current node is again the start Point[1], it finishes the path much as PathMatcher does on
    /// release. Unlike PathMatcher, it does not append the start name again and does not call
    /// Get_PathDirection.
    /// </summary>
    private void Pathcompleted_Checker() {
        //Disabling a muliple colliders to prevent double hits and allowing only the relevant ones in the range 
        if (Point.Count > 4) {
            Startpoint = Point[1];
            if (IsHanddrawn && Point.Count > 5 && !IsCrossroads)
            {
                // While drawing with more than five names, the previous node is re-checked through
                // Roads_Manager every frame.
                Roads_Manager.instance.Matcher(Previous_node);
            }

            // REVERT THE MODES IF ONLY PATH COMPLETED
            if (!IsCrossroads && Startpoint == Current_node)
            {
                // The guarded part runs once. The rest below also sets CompletePath, which stops
                // Update from calling this method again.
                if (!functioncalled)
                {
                    NonGridPathCheckers();
                    functioncalled = true;                  
                    // Re-enables the BoxCollider on child 7 of the last node in Point, which here
                    // is the start node the loop closed on.
                    GameObject.Find(Point[Point.Count - 1]).transform.GetChild(7).gameObject.GetComponent<BoxCollider>().enabled = true;
                    // Waits half a second before lighting the start node's sprites.
                    StartCoroutine(Activate_StartPoint(0.5f));
                }
              
                // Hands the finished node list to Track_Managers before drawing is switched off.
                Track_Managers.instance.Get_PathNode();              
                IsHanddrawn = false;
                EventManager.instance.ButtonActivate();
                CompletePath = true;
                IsDrwline = false;                
                IsPathdraw = true;
                line.enabled = false;
                line.SetVertexCount(0);
                // The message panel appears after two seconds. ShowErrorMessage sees CompletePath
                // set and shows the success popup.
                Invoke("HideTrackMsgPopup", 2);
                ShowErrorMessage();
                Car.SetActive(false);
                // The achievement is posted only while goal 1 is still recorded as 0.
                if (UserRecord.GetGoal(1) == 0)
                {
                    LeaderBoard.instance.PostAchievement(1);
                }
        }
        }
    }


    /// <summary>
    /// WRITTING THE RESTART CODE FOR THIS IMPLMENTATION
    /// </summary>
    public void ShowErrorMessage()
    {
        // Picks one of three outcomes by flag, checked in this order. CompletePath shows the
        // success popup and IsCrossroads shows the crossing popup. Anything else shows the redraw
        // popup and reloads the scene after two seconds. Every popup copy is destroyed after five
        // seconds.
        if (CompletePath )
        {
            GameObject track = Instantiate(TrackCompleted, TrackCompleted.transform.position, Quaternion.identity);
            Destroy(track,5f);
            SoundManager.instance.PlaySfx(SoundManager.instance.WEP_DRAW_SUCCESS);
            return;
        }
        if (IsCrossroads)
        {
            GameObject cross = Instantiate(CrossRoad, CrossRoad.transform.position, Quaternion.identity);
            Destroy(cross, 5f);
            SoundManager.instance.PlaySfx(SoundManager.instance.WEP_DRAW_ERROR);
            return;
        }
        
            GameObject track1 = Instantiate(RedrawTrack, RedrawTrack.transform.position, Quaternion.identity);
            Destroy(track1,5f);
        // Only the redraw branch starts a reload here; the crossing branch in PathMatcher starts
        // its own.
        TrackEditerEvent.instance.LoadingBar.SetActive(true);
        StartCoroutine(Reload_DrawPathScene(2f));
            SoundManager.instance.PlaySfx(SoundManager.instance.WEP_DRAW_ERROR);
        
    }
    /// <summary>
    /// ENABLE ALL THE COLLIDERS ATTACHED TO SPRITE ON START NODE
    /// </summary>
    public IEnumerator Activate_StartPoint(float Wait_time)
    {
        // After the delay, walks the first six children of the start node. In each, it turns on
        // the first child and its SpriteRenderer of the first active entry it finds, so at most
        // one per child. Startpoint must still name an existing node when the wait ends.
        yield return new WaitForSeconds(Wait_time);
        for (int i = 0; i < 6; i++)
        {
            foreach (Transform c in GameObject.Find(Startpoint).transform.GetChild(i).GetComponentInChildren<Transform>())
            {
                if (c.gameObject.activeInHierarchy)
                {
                    c.transform.GetChild(0).gameObject.SetActive(true);
                    c.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                    break;
                }
            }
        }
    }
    public IEnumerator Reload_DrawPathScene(float _waittime)
    {
        // The path-draw record is written before the wait. The hurdle storage is cleared just
        // before the DrawPath scene loads.
        UserRecord.SetPathDraw(1);
        yield return new WaitForSeconds(_waittime);
        Constant.HURDLE_STOREAGE = null;
        SceneManager.LoadScene("DrawPath");
    }   
    #region "MATCH THE ADJUSANT NODES AHEAD OF CURRENT NODE"
    //EACH PATH NODE INDEX STORED TO DISPLAY THE ADJUSANT NODES FOR EACH HIT
    private void GetAdjusantNodes()
    {
        // Current_node must be a numeric name, because int.Parse throws otherwise. Index n is row
        // n / 5 and column n % 5. The offsets are ±1 along a row, ±5 across rows, and ±4 or ±6 on
        // the diagonals. Each branch sets to -1 any offset that would leave the grid or wrap onto
        // another row.
        int node = int.Parse(Current_node);
        if (Current_node == "0" || Current_node == "4" || Current_node == "15" || Current_node == "19")
        {
            // Corner case: "left" is column 0 (nodes 0 and 15) and "bottom" is row 0 (nodes 0 and
            // 4). Node 0 gives RowAdj1 1, ColumnAdj1 5 and DiagAdj1 6. Node 19 gives RowAdj2 18,
            // ColumnAdj2 14 and DiagAdj2 13. All other fields become -1.
            bool left = node % 5 == 0, bottom = node < 5;
            DiagAdj4 = left && !bottom ? node - 4 : -1;
            RowAdj1 = left ? node + 1 : -1;
            ColumnAdj2 = bottom ? -1 : node - 5;
            RowAdj2 = left ? -1 : node - 1;
            ColumnAdj1 = bottom ? node + 5 : -1;
            DiagAdj1 = left && bottom ? node + 6 : -1;
            DiagAdj2 = !left && !bottom ? node - 6 : -1;
            DiagAdj3 = !left && bottom ? node + 4 : -1;
        }
        else if (Current_node == "1" || Current_node == "2" || Current_node == "3")
        {
            // Row 0 without its corners has no row before it, so the -5, -6 and -4 offsets are
            // cleared. Node 2 gives 1, 3, 6, 7 and 8.
            DiagAdj1 = node + 6;
            DiagAdj3 = node + 4;
            RowAdj1 = node + 1;
            RowAdj2 = node - 1;
            ColumnAdj1 = node + 5;
            ColumnAdj2 = -1;
            DiagAdj2 = -1;
            DiagAdj4 = -1;
        }
        else if (Current_node == "16" || Current_node == "17" || Current_node == "18")
        {
            // Row 3 without its corners has no row after it, so +5, +6 and +4 are cleared. Node 17
            // gives 16, 18, 11, 12 and 13.
            DiagAdj2 = node - 6;
            DiagAdj4 = node - 4;
            RowAdj1 = node + 1;
            RowAdj2 = node - 1;
            ColumnAdj2 = node - 5;
            ColumnAdj1 = -1;
            DiagAdj1 = -1;
            DiagAdj3 = -1;
        }
        else if (Current_node == "5" || Current_node == "10")
        {
            // Column 0 between the corners: a -1, -6 or +4 step would wrap onto another row's last
            // column, so those are cleared. Node 5 gives 0, 1, 6, 10 and 11.
            DiagAdj1 = node + 6;
            DiagAdj4 = node - 4;
            RowAdj1 = node + 1;
            ColumnAdj1 = node + 5;
            ColumnAdj2 = node - 5;
            RowAdj2 = -1;
            DiagAdj2 = -1;
            DiagAdj3 = -1;
        }
        else if (Current_node == "14" || Current_node == "9")
        {
            // Column 4 between the corners: +1, +6 and -4 would wrap onto another row's first
            // column. Node 9 gives 3, 4, 8, 13 and 14.
            DiagAdj2 = node - 6;
            DiagAdj3 = node + 4;
            RowAdj2 = node - 1;
            ColumnAdj1 = node + 5;
            ColumnAdj2 = node - 5;
            RowAdj1 = -1;
            DiagAdj1 = -1;
            DiagAdj4 = -1;
        }
        else
        {
            // Inner nodes 6 to 8 and 11 to 13 have all eight neighbours; node 7 gives 1, 2, 3, 6,
            // 8, 11, 12 and 13. Any index not listed above also lands here.
            DiagAdj1 = node + 6;
            DiagAdj2 = node - 6;
            DiagAdj3 = node + 4;
            DiagAdj4 = node - 4;
            RowAdj1 = node + 1;
            RowAdj2 = node - 1;
            ColumnAdj1 = node + 5;
            ColumnAdj2 = node - 5;

        }
    }
    #endregion
    /// <summary>
    /// EACH RAYCAST HIT CROSSCHECK THE EQUAL PATH UNTIL STARTING POINT IS REACHED
    /// </summary>
    private void PathMatcher() {
        //Only Allow if the Minimum Limit is 4 Points
        if (Point.Count >= 2) {
            // Judges the drawing on release. GetAdjusantNodes last ran when Point held two names,
            // so the Adj fields hold the neighbours of the start Point[1]. The loop counts as
            // closed when the BloackVal of the current node's Roads_Manager equals one of them.
            string NextPoint = Point[1];
            Roads_Manager Connector = GameObject.Find(NextPoint).GetComponent<Roads_Manager>();
            Roads_Manager Matcher = GameObject.Find(Current_node).GetComponent<Roads_Manager>();
            // A closed loop needs five or more names. With fewer, exactly four names get the
            // continue prompt and two or three are thrown away.
            if (Point.Count >= 5)
            {
                //Continute To Draw If a Path Has Been Connected
                if (Matcher.BloackVal == RowAdj1 || Matcher.BloackVal == RowAdj2 || Matcher.BloackVal == ColumnAdj1 || Matcher.BloackVal == ColumnAdj2
                   || Matcher.BloackVal == DiagAdj1 || Matcher.BloackVal == DiagAdj2 || Matcher.BloackVal == DiagAdj3 || Matcher.BloackVal == DiagAdj4)
                {
                    // Completion also needs the current node's Counter to be 0, 1 or 2. With a
                    // higher count the release does nothing here.
                    int Count = GameObject.Find(Current_node).GetComponent<Raycaster>().Counter;
                    if (Count == 1 || Count == 0 ||Count==2)
                    {
                        if (!Ischeck)
                        {
                            // Thanks to Ischeck, the Counter bump and the Roads_Manager checks run
                            // only once, even if a later release is judged again.
                            GameObject.Find(Current_node).GetComponent<Raycaster>().Counter += 1;
                            #region In this PathCheckers Only Cover Perfecttious PathMaking 
                            //Get Each Non Path Nodes And Store Then In RedudancyCheck
                            NonGridPathCheckers();

                            Roads_Manager.instance.PathDirection_Getter();

                            // TO REVIEWS ONLY FOR THE PATH WHILE COMPLETED
                            Roads_Manager.instance.PathCompleteManager();

                            // CHECK A NODE if it is a path or not
                            Roads_Manager.instance.Matcher(Current_node);
                            #endregion
                            Ischeck = true;
                        }
                       
                        // Without a crossing, the loop is closed. The start name is appended so
                        // Point ends where it began. Get_PathDirection and Get_PathNode run after
                        // the append, so Track_Managers sees the closed list. The popup, message
                        // panel and start sprites follow.
                        if (!IsCrossroads)
                        {
                            IsHanddrawn = false;
                            CompletePath = true;
                            IsDrwline = false;
                            IsPathdraw = true;
                            line.enabled = false;
                            line.SetVertexCount(0);
                            Point.Add(instance.Point[1]);
                            Track_Managers.instance.Get_PathDirection();
                            Track_Managers.instance.Get_PathNode();
                            EventManager.instance.ButtonActivate();
                            GameObject.Find(Point[Point.Count-1]).transform.GetChild(7).gameObject.GetComponent<BoxCollider>().enabled = true;
                            Invoke("HideTrackMsgPopup", 2);
                            ShowErrorMessage();
                            Car.SetActive(false);
                            StartCoroutine(Activate_StartPoint(0.5f));
                            // All colliders of the final node come back on; Raycaster had disabled
                            // them when the node was hit.
                            foreach (Collider c in GameObject.Find(Current_node).GetComponents<Collider>())
                            {
                                c.enabled = true;
                            }
                            if (UserRecord.GetGoal(1) == 0)
                            {
                                LeaderBoard.instance.PostAchievement(1);
                            }
                        }
                        else
                        {
                            // With a crossing flagged at release, the drawing is discarded.
                            // Pointer visuals are hidden, and ShowErrorMessage shows the crossing
                            // popup because IsCrossroads is still true. The flags are then cleared
                            // and the scene reloads after two seconds.
                            IsPathdraw = true;
                            EventManager.instance.Pointer.GetComponent<BoxCollider>().enabled = false;
                            EventManager.instance.Pointer.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                            EventManager.instance.Pointer.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                            TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(1).GetComponent<Image>().sprite = TrackEditerEvent.instance.BtnSprite[0];
                            ShowErrorMessage();
                            Track_Managers.instance.Delete_TrackPoints();
							IsHanddrawn= false;
                            IsAdjusnt = false;
                            IsCrossroads = false;
                            IsmousePressed = false;
                            IsDrwline = false;
                            line.SetVertexCount(0);
                            TrackEditerEvent.instance.LoadingBar.SetActive(true);
                            StartCoroutine(Reload_DrawPathScene(2f));
                        }
                    }
                }
                else if (Point.Count > 3 && !CompletePath)
                {
                    // An open drawing of five or more names gets the continue prompt unless
                    // CompletePath is already set.
                    IsmousePressed = false;
                    IsDrwline = false;
                    line.SetVertexCount(0);
                    ContinueTrack_Calculation();
                }
                else
                {
                    Redraw_Calculation();
                }
            }
            else if (Point.Count > 3 && !CompletePath)
            {
                IsmousePressed = false;
                IsDrwline = false;
                line.SetVertexCount(0);
                ContinueTrack_Calculation();
            }
            else
            {
                Redraw_Calculation();
            }
        }
        else {
            // Fewer than two names means nothing was drawn worth keeping.
            Redraw_Calculation();
        }
    }
    public void Redraw_Calculation()
    {
        // Abandons the current drawing: input stops, the line is cleared, the track points are
        // deleted and the left panel button sprite is reset. ShowErrorMessage then decides the
        // outcome; with neither CompletePath nor IsCrossroads set, it shows the redraw popup and
        // reloads the scene.
        IsDrwline = false;
        IsHanddrawn = false;
        IsPathdraw = true;
        line.SetVertexCount (0);
        Track_Managers.instance.Delete_TrackPoints();
        TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(1).GetComponent<Image>().sprite = TrackEditerEvent.instance.BtnSprite[0];
        ShowErrorMessage();

    }
    #region "HANDDRAW indicatior raycasting"
    private void ContinueTrack_Calculation(){
        // Pauses drawing at the current node. The hidden car is moved over the node at height 40,
        // so raycasts start there once it is shown again. The continue prompt is placed on the
        // node, Grid children 4 to 7 are hidden, and every node collider in rows 0 to 3 is
        // disabled. ContinueMsgDeactive undoes all of this.
        Car.transform.position =new Vector3 (GameObject.Find(Current_node).transform.position.x, 40, GameObject.Find(Current_node).transform.position.z);
		Car.SetActive(false);
        ContinueTrack.SetActive(true);
        SoundManager.instance.PlaySfx(SoundManager.instance.WEP_DRAW_ERROR);
        ContinueTrack.transform.position = GameObject.Find(Current_node).transform.position;
        line.enabled = false;
        GameObject grid = GameObject.Find("Grid");
        grid.transform.GetChild(4).gameObject.SetActive(false);
        grid.transform.GetChild(5).gameObject.SetActive(false);
        grid.transform.GetChild(6).gameObject.SetActive(false);
        grid.transform.GetChild(7).gameObject.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            // Enumerating the Transform that GetComponentInChildren returns for a row, which is
            // the row's own Transform, yields the row's direct children: its nodes.
            foreach (Transform c in grid.transform.GetChild(i).GetComponentInChildren<Transform>())
            {               
                foreach (Collider C in c.GetComponents<Collider>())
                {
                    C.enabled = false;
                }
            }
        }
    }
    void DrawLine()
    {
        // Adds the pointer's world position, flattened to y = 0, as a new line vertex. It needs at
        // least two names in Point and skips a position already in pointscount.
        Debug.Log(IsDrwline);
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.y = 0;
        if (Point.Count >= 2 && !pointscount.Contains(mousePos))
        {
            pointscount.Add(mousePos);
            line.SetVertexCount(pointscount.Count);
            line.SetPosition(pointscount.Count - 1, pointscount[pointscount.Count - 1]);
        }
       
    }
    /// <summary>
    /// RAYCASTER FUNCTION
    /// </summary>
    void Raycaster()
    {
        // Casts straight down from the car and records a node tagged ROAD_BLOCK. Each hit node has
        // its colliders disabled so later frames do not record it again. The node just left gets
        // its colliders back, so BackTrack_Calculations can detect a return to it.
        if (Physics.Raycast(Car.transform.position, -Vector3.up, out hit))
        {          
            if (hit.transform.tag == "ROAD_BLOCK")
            {
                Point.Add(hit.collider.gameObject.name);
                if (!ISBacktrack && !IsTrue)
                {
                    // Skipped while backtracking or while IsTrue is set.
                    Roads_Manager.instance.PathDirection_Getter();
                }
                if (Point.Count == 1)
                {
                    // First node: Grid children 4 to 7 are shown once drawing starts.
                    Current_node = Point[Point.Count - 1];
                    foreach (Collider c in GameObject.Find(hit.collider.gameObject.name).GetComponents<Collider>())
                    {
                        c.enabled = false;
                    }
                    GameObject grid = GameObject.Find("Grid");
                    for (int i = 4; i <= 7; i++)
                    {
                        grid.transform.GetChild(i).gameObject.SetActive(true);
                    }
                }
                else if (Point.Count == 2)
                {
                    foreach (Collider c in GameObject.Find(hit.collider.gameObject.name).GetComponents<Collider>())
                    {
                        c.enabled = false;
                    }

                    // Second node: it becomes Point[1], the start, so its neighbours are computed
                    // now and kept for the release check in PathMatcher.
                    Previous_node = Current_node;
                    Current_node = Point[Point.Count - 1];
                    foreach (Collider c in GameObject.Find(Previous_node).GetComponents<Collider>())
                    {
                        c.enabled = true;
                    }
                    GetAdjusantNodes();
                }
                else
                {
                    // Every later node shifts the three names along by one and clears IsTrue.
                    IsTrue = false;
                    PrevPrev_node = Previous_node;
                    Previous_node = Current_node;
                    Current_node = Point[Point.Count - 1];
                    //GET THE CURRENT HIT AND NEXT TO DISABLED ASAP ONLY FOR PREV NODE
                    foreach (Collider c in GameObject.Find(hit.collider.gameObject.name).GetComponents<Collider>())
                    {
                        c.enabled = false;
                    }

                    foreach (Collider d in GameObject.Find(Previous_node).GetComponents<Collider>())
                    {
                        d.enabled = true;
                    }
                }
            }

            // A NonGrid surface under the car ends the drag. More than three names get the
            // continue prompt; three or fewer are thrown away.
            if(hit.transform.tag=="NonGrid")
            {
                if (Point.Count > 3)
                {
                    IsmousePressed = false;
                    IsDrwline = false;
                    line.SetVertexCount(0);
                    ContinueTrack_Calculation();
                }
                else
                {
                    Redraw_Calculation();
                }
            }
        }
    }

    public void ContinueMsgDeactive()
    {
		// Resumes after the continue prompt. It shows the car and line, drops old line vertices,
		// and shows Grid children 4 to 7. It enables colliders on every node under Grid children 0
		// to 4 except the current node, which stays unhittable because it is already the last name
		// in Point.
		Car.SetActive(true);
        ContinueTrack.SetActive(false);
        ContinueTrack.transform.position = GameObject.Find(Current_node).transform.position;
        line.enabled = true;
        pointscount.Clear();

        GameObject grid = GameObject.Find("Grid");
        grid.transform.GetChild(4).gameObject.SetActive(true);
        grid.transform.GetChild(5).gameObject.SetActive(true);
        grid.transform.GetChild(6).gameObject.SetActive(true);
        grid.transform.GetChild(7).gameObject.SetActive(true);
        for (int i = 0; i < 5; i++)
        {
            foreach (Transform c in grid.transform.GetChild(i).GetComponentInChildren<Transform>())
            {
                foreach (Collider C in c.GetComponents<Collider>())
                {
                    C.enabled = c.name != Current_node;
                }
            }
        }
    }

    public void HideTrackMsgPopup()
    {
        // Cancels any pending invoke of itself, then plays the SHOW trigger on the top panel. The
        // continue and practice buttons appear only for a completed path.
        CancelInvoke("HideTrackMsgPopup");
        TrackEditerEvent.instance.tempPannelTop.GetComponent<Animator>().SetTrigger("SHOW");
		if(CompletePath) {
			TrackEditerEvent.instance.tempBtncontinue.SetActive(true);
            TrackEditerEvent.instance.tempBtnPracticeMode.SetActive(true);
		}
    }
    #endregion

    #region"CROSSCROADS CALCULATIONS"
    public void Crossroad_Calculation()
    {

        // Undoes the last steps after a crossing. It hides the active road sprite of the current,
        // previous and previous-previous nodes, brings their road flags down to what is still
        // visible and lowers their Counters. It then drops the last two names from Point and
        // Directions and clears IsCrossroads. It uses the sprite names captured by
        // Spritename_Getter.
        Roads_Manager Cross = GameObject.Find(Current_node).GetComponent<Roads_Manager>();
        // Count is read once here. The rules below compare this snapshot, while the decrement
        // further down changes the live Counter.
        int Count = GameObject.Find(Current_node).GetComponent<Raycaster>().Counter;
        //CANCEl THE CROSS PATH
        pointscount.Clear();
        // Marks the node's Raycaster as hit once and re-enables all its colliders.
        GameObject.Find(Current_node).GetComponent<Raycaster>().hitOnce = true;
        foreach (Collider c in GameObject.Find(Current_node).GetComponents<Collider>())
        {
            c.enabled = true;
        }
        bool cross = false;
        // Scans the node's first seven children for the sprite named CurActiveSpritename. The
        // start node Point[1] is skipped entirely, and after the first match the cross flag ends
        // the scan.
        for (int i = 0; i < 7; i++)
        {
            if (Current_node != Point[1])
            {
                if (!cross)
                {
                    foreach (Transform T in GameObject.Find(Current_node).transform.GetChild(i).GetComponentInChildren<Transform>())
                    {
                        // Each rule below hides the matched sprite when the node's road flags show
                        // a given combination. With Count below 1, a lone straight or diagonal is
                        // hidden; with Count 1, most mixed combinations are; with Count 2, pairs
                        // such as a curve with a straight or diagonal are. Several rules may fire,
                        // and hiding again has no further effect.
                        if (T.name == CurActiveSpritename)
                        {
                            // Only Straight Line For CurrentNode
                            if (Cross.Straight_E_W || Cross.Straight_N_S)
                            {
                                if (Count < 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }

                            // Only Diagonal Line For CurrentNode
                            if (Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE)
                            {
                                    if (Count < 1)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                            }

                            // Curve Diagonal For Current Node HAVING STARIGHT AS PREV AND PREVPREVIOUS IN SANDWICH
                            if (Cross.CurveDiagnol_South_East_West || Cross.CurveDiagnol_North_East_West)
                            {
                               

                                // A curve of this kind hides the sprite only when a north-south
                                // straight is also flagged and Count is 1.
                                if (Cross.Straight_N_S)
                                {
                                    if (Count == 1 )
                                    {
                                     
                                            T.gameObject.SetActive(false); 
                                    }
                                }
                            }

                            // Curve Diagonal For Previous Node HAVING STARIGHT AS PREV AND PREVPREVIOUS IN SANDWICH
                            if (Cross.CurveDiagnol_East_North_South || Cross.CurveDiagnol_West_North_South)
                            {

                               
                               

                                // Mirror of the rule above for the other two curve kinds, paired
                                // with an east-west straight.
                                if (Cross.Straight_E_W)
                                {
                                    if (Count == 1)
                                    {                                      
                                            T.gameObject.SetActive(false);
                                    }
                                }
                            }                   

                            // Only  Diagonal Line For CurrentNode, in Straight Which need only Diagonal
                             if (Cross.Diagonal_SW_NE || Cross.Diagonal_SE_NW)
                            {
                                if (Cross.Straight_E_W || Cross.Straight_N_S)
                                {
                                    if (Count == 1)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }
                            }



                            //Diagonal and Curcular Path Exist Only Diagonal And Curve Diagonal Is Disabled
                            if (Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE )
                            {
                                // A diagonal together with any centre curve hides the sprite at
                                // Count 1.
                                if (Cross.CurveCenter_North_West || Cross.CurveCenter_East_South || Cross.CurveCenter_North_East || Cross.CurveCenter_Weast_South )
                                {
                                    if (Count == 1)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }
                            }


                            // When diagonal node exist  in angular path along with straight line connection then disable it's remaining once
                            if (Cross.Diagonal_SE_NW && Cross.Straight_E_W)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }

                            // Both straights flagged together hide the sprite at Count 1.
                            if (Cross.Straight_N_S && Cross.Straight_E_W)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }

                            // Disable unwanted Diagonal Path When Current Path IS A Completed Curve Diagnlo Path

                            if (Cross.CurveDiagnol_South_East_West || Cross.CurveDiagnol_North_East_West || Cross.CurveDiagnol_East_North_South || Cross.CurveDiagnol_West_North_South)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }


                            ////CHECKING THE CENTERSTRING ON CURRENT ACTIVE SPRITE
                            if (Count == 2)
                            {
                                // At Count 2, a diagonal curve next to any straight or diagonal
                                // road hides the sprite.
                                if (Cross.CurveDiagnol_South_East_West || Cross.CurveDiagnol_North_East_West)
                                {
                                    if (Cross.Straight_N_S || Cross.Straight_E_W || Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }

                                if (Cross.CurveDiagnol_East_North_South || Cross.CurveDiagnol_West_North_South)
                                {
                                    if (Cross.Straight_E_W || Cross.Straight_N_S || Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }
                            }
                        

                            ////CHECKING CENTERSTRING ONLY IN CENTER
                            ///Removed StartString and With Rest like Diagonal and Straight
                            if (Cross.CurveCenter_East_South || Cross.CurveCenter_North_East || Cross.CurveCenter_North_West || Cross.CurveCenter_Weast_South)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }

                            ////CHECKING ONLY DEFAULT CENTER OR DIAGONAL CENTER
                            if (Cross.DiagnalAndCenetr_West_SouthEast || Cross.DiagnalCenter_West_NorthEast || Cross.DiagnalCenter_North_SouthEast || Cross.DiagnalAndCenetr_North_SouthWest
                               || Cross.DiagnalAndCenetr_South_NorthEast || Cross.DiagnalCenter_South_Northwest || Cross.DiagnalCenter_East_Southwest || Cross.DiagnalAndCenetr_east_NorthWest)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }
                            ////Checking only for startingString

                            if (Cross.Strt_E_Dignl_NE || Cross.Strt_E_Dignl_SE || Cross.Strt_N_Dignl_NW || Cross.Strt_N_Dignl_NE
                            || Cross.Strt_S_Dignl_SW || Cross.Strt_S_Dignl_SE || Cross.Strt_W_Dignl_NW || Cross.Strt_W_Dignl_SW)
                            {
                                if (Count == 1)
                                {
                                    T.gameObject.SetActive(false);
                                }
                            }

                            ////When Active Sprite of any Current Node has a straight path (Nsew) then only disable the curve diagnol and dignal in center 
                            if (Count == 2)
                            {
                                // At Count 2, both straights together with any diagonal or
                                // diagonal-with-centre road hide the sprite.
                                if (Cross.Straight_N_S && Cross.Straight_E_W)
                                {
                                    if (Cross.DiagnalAndCenetr_east_NorthWest || Cross.DiagnalAndCenetr_North_SouthWest || Cross.DiagnalAndCenetr_South_NorthEast || Cross.DiagnalAndCenetr_West_SouthEast
                               || Cross.DiagnalCenter_East_Southwest || Cross.DiagnalCenter_North_SouthEast || Cross.DiagnalCenter_South_Northwest || Cross.DiagnalCenter_West_NorthEast || Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }

                                if (Cross.Straight_N_S || Cross.Straight_E_W )
                                {
                                    if (Cross.Diagonal_SW_NE || Cross.Diagonal_SE_NW)
                                    {
                                        if (Cross.DiagnalAndCenetr_east_NorthWest || Cross.DiagnalAndCenetr_North_SouthWest || Cross.DiagnalAndCenetr_South_NorthEast || Cross.DiagnalAndCenetr_West_SouthEast
                               || Cross.DiagnalCenter_East_Southwest || Cross.DiagnalCenter_North_SouthEast || Cross.DiagnalCenter_South_Northwest || Cross.DiagnalCenter_West_NorthEast)
                                        {
                                            if (Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE)
                                            {
                                                T.gameObject.SetActive(false);
                                            }
                                        }
                                       
                                    }
                                }
                            }

                            //Center Curve Aginst Diagnol If Exist
                            if (Count == 2)
                            {
                                // At Count 2, a centre curve hides the sprite only when a diagonal
                                // kind and a straight are both flagged as well.
                                if (Cross.CurveCenter_East_South || Cross.CurveCenter_North_East || Cross.CurveCenter_North_West || Cross.CurveCenter_Weast_South)
                                {
                                    if (Cross.DiagnalAndCenetr_east_NorthWest || Cross.DiagnalAndCenetr_North_SouthWest || Cross.DiagnalAndCenetr_South_NorthEast || Cross.DiagnalAndCenetr_West_SouthEast
                               || Cross.DiagnalCenter_East_Southwest || Cross.DiagnalCenter_North_SouthEast || Cross.DiagnalCenter_South_Northwest || Cross.DiagnalCenter_West_NorthEast || Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE )
                                    {
                                        if (Cross.Straight_E_W || Cross.Straight_N_S)
                                        {
                                            T.gameObject.SetActive(false);
                                        }                                  }
                                }
                            }

                            //Common Exclusion Path Check
                            if (Count == 2)
                            {
                                // At Count 2, any two different diagonal-with-centre kinds flagged
                                // together with a straight or diagonal hide the sprite.
                                if ((Cross.DiagnalAndCenetr_West_SouthEast && Cross.DiagnalAndCenetr_North_SouthWest)
                                    || (Cross.DiagnalAndCenetr_West_SouthEast && Cross.DiagnalAndCenetr_South_NorthEast)
                                    || (Cross.DiagnalAndCenetr_West_SouthEast && Cross.DiagnalCenter_South_Northwest)
                                    || (Cross.DiagnalAndCenetr_West_SouthEast && Cross.DiagnalCenter_East_Southwest)
                                    || (Cross.DiagnalCenter_West_NorthEast && Cross.DiagnalCenter_North_SouthEast)
                                    || (Cross.DiagnalCenter_West_NorthEast && Cross.DiagnalAndCenetr_North_SouthWest)
                                    || (Cross.DiagnalCenter_West_NorthEast && Cross.DiagnalCenter_South_Northwest)
                                    || (Cross.DiagnalCenter_West_NorthEast && Cross.DiagnalAndCenetr_east_NorthWest)
                                    || (Cross.DiagnalCenter_North_SouthEast && Cross.DiagnalCenter_West_NorthEast)
                                    || (Cross.DiagnalCenter_North_SouthEast && Cross.DiagnalAndCenetr_South_NorthEast)
                                    || (Cross.DiagnalCenter_North_SouthEast && Cross.DiagnalCenter_East_Southwest)
                                    || (Cross.DiagnalCenter_North_SouthEast && Cross.DiagnalAndCenetr_east_NorthWest)
                                    || (Cross.DiagnalAndCenetr_North_SouthWest && Cross.DiagnalAndCenetr_West_SouthEast)
                                    || (Cross.DiagnalAndCenetr_North_SouthWest && Cross.DiagnalCenter_West_NorthEast)
                                    || (Cross.DiagnalAndCenetr_North_SouthWest && Cross.DiagnalCenter_South_Northwest)
                                    || (Cross.DiagnalAndCenetr_North_SouthWest && Cross.DiagnalAndCenetr_east_NorthWest)
                                    || (Cross.DiagnalAndCenetr_South_NorthEast && Cross.DiagnalAndCenetr_West_SouthEast)
                                    || (Cross.DiagnalAndCenetr_South_NorthEast && Cross.DiagnalCenter_North_SouthEast)
                                    || (Cross.DiagnalAndCenetr_South_NorthEast && Cross.DiagnalCenter_East_Southwest)
                                    || (Cross.DiagnalAndCenetr_South_NorthEast && Cross.DiagnalAndCenetr_east_NorthWest)
                                    || (Cross.DiagnalCenter_South_Northwest && Cross.DiagnalAndCenetr_West_SouthEast)
                                    || (Cross.DiagnalCenter_South_Northwest && Cross.DiagnalCenter_West_NorthEast)
                                    || (Cross.DiagnalCenter_South_Northwest && Cross.DiagnalAndCenetr_North_SouthWest)
                                    || (Cross.DiagnalCenter_South_Northwest && Cross.DiagnalCenter_East_Southwest)
                                    || (Cross.DiagnalCenter_East_Southwest && Cross.DiagnalAndCenetr_West_SouthEast)
                                    || (Cross.DiagnalCenter_East_Southwest && Cross.DiagnalCenter_North_SouthEast)
                                    || (Cross.DiagnalCenter_East_Southwest && Cross.DiagnalAndCenetr_South_NorthEast)
                                    || (Cross.DiagnalCenter_East_Southwest && Cross.DiagnalCenter_South_Northwest)
                                    || (Cross.DiagnalAndCenetr_east_NorthWest && Cross.DiagnalCenter_West_NorthEast)
                                    || (Cross.DiagnalAndCenetr_east_NorthWest && Cross.DiagnalCenter_North_SouthEast)
                                    || (Cross.DiagnalAndCenetr_east_NorthWest && Cross.DiagnalAndCenetr_North_SouthWest)
                                    || (Cross.DiagnalAndCenetr_east_NorthWest && Cross.DiagnalAndCenetr_South_NorthEast))
                                {
                                    if (Cross.Straight_E_W || Cross.Diagonal_SE_NW || Cross.Diagonal_SW_NE || Cross.Straight_N_S)
                                    {
                                        T.gameObject.SetActive(false);
                                    }
                                }
                            }

                            // A Counter above 1 is lowered by one; for example, a snapshot of 2
                            // leaves Counter at 1. Deactivator_CurrntPrevRoads then clears the
                            // flag of each road object no longer active, so the flags match what
                            // is shown.
                            if (Count > 1)
                            {
                                GameObject.Find(Current_node).GetComponent<Raycaster>().Counter -= 1;
                            }

                            //REMOVING THE TOP TWO LAST SPRITES FROM LIST ALONG WITH IT;S NODE STRANDED    
                            Deactivator_CurrntPrevRoads(Current_node);          
                            cross = true;
                            break;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }

        //WHEN CROSSROADS PATH CREATED THE CUR NODE DIRECTION VALUE SHOULD BE REDUCED BY 1
        bool crossRoad_2 = false;
        // The previous node's matching sprite is hidden when found and its Counter lowered by one,
        // with no count rules.
        for (int i = 0; i < 7; i++)
        {
            if (!crossRoad_2)
            {
                foreach (Transform T in GameObject.Find(Previous_node).transform.GetChild(i).GetComponentInChildren<Transform>())
                {
                    if (T.name == PrevActiveSpritename)
                    {
                        // Unlike the current node, this Counter is lowered without checking its
                        // value first.
                        GameObject.Find(Previous_node).GetComponent<Raycaster>().Counter -= 1;
                        T.gameObject.SetActive(false);
                        Deactivator_CurrntPrevRoads(Previous_node);                      
                        crossRoad_2 = true;
                        break;
                    }
                }
            }
            else
            {
                break;
            }
        }

        bool crossRoad_3 = false;
        for (int i = 0; i < 7; i++)
        {
            if (!crossRoad_3)
            {
                // Same treatment for the previous-previous node.
                foreach (Transform T in GameObject.Find(PrevPrev_node).transform.GetChild(i).GetComponentInChildren<Transform>())
                {
                    if (T.name == PrevPrevActiveSpriteName)
                    {
                        GameObject.Find(PrevPrev_node).GetComponent<Raycaster>().Counter -= 1;
                        T.gameObject.SetActive(false);
                        Deactivator_CurrntPrevRoads(PrevPrev_node);                     
                        crossRoad_3 = true;                        
                        break;
                    }
                }
            }
            else
            {
                break;
            }
        }
        bool crossRoad_4 = false;
        if (!crossRoad_4)
        {
            // Two directions and two names are dropped, then the tail of Point refills the three
            // node names. For example, [a,b,c,d,e] becomes [a,b,c], with c current, b previous and
            // a previous-previous.
            Directions.RemoveAt(Directions.Count - 1);
            Directions.RemoveAt(Directions.Count - 1);
            Point.RemoveAt(Point.Count - 1);
            Point.RemoveAt(Point.Count - 1);
            crossRoad_4 = true;
            for (int i = Point.Count - 1; i > Point.Count - 4; i--)
            {
                if (i == Point.Count - 1) // CURRENT NODE
                {
                    Current_node = Point[i];
                }
                else if (i == Point.Count - 2)  //previous node
                {
                    Previous_node = Point[i];
                }
                else if (i == Point.Count - 3) // Previous_Previous_Node
                {
                    PrevPrev_node = Point[i];
                }
            }
        }

        // Clearing the flag lets Update accept drawing input again.
        IsCrossroads = false;
    }
    #endregion

    #region Backtrack Check
    //CONTINUED FOR INBETWEEN BACKTRACK
    public void BackTrack_Calculations()
    {
        // Detects a return to the previous node. It only acts on ROAD_BLOCK hits when Point holds
        // more than two names. With two or fewer and ISBacktrack still set, the drawing is thrown
        // away.
        if (Physics.Raycast(Car.transform.position, -Vector3.up, out hit))
        {         
        if (hit.transform.tag == "ROAD_BLOCK")
        {
        if (Point.Count > 2)
            {
                if (hit.collider.gameObject.name == Previous_node)
                {
                    ISBacktrack = true;
                    pointscount.Clear();
                    bool backtrack = false;
                    // The node being left gets its colliders back. The Counter of the node under
                    // the car drops by at most one per call: from 2 to 1, where the backtrack flag
                    // then blocks the 1 to 0 step on later colliders, or from 1 to 0.
                    foreach (Collider c in GameObject.Find(Current_node).GetComponents<Collider>())
                    {
                        c.enabled = true;
                        if (GameObject.Find(hit.collider.gameObject.name).GetComponent<Raycaster>().Counter == 2)
                        {
                            GameObject.Find(hit.collider.gameObject.name).GetComponent<Raycaster>().Counter -= 1;
                            backtrack = true;
                        }
                        else if (GameObject.Find(hit.collider.gameObject.name).GetComponent<Raycaster>().Counter == 1 && !backtrack)
                        {
                            GameObject.Find(hit.collider.gameObject.name).GetComponent<Raycaster>().Counter -= 1;
                        }
                        // Runs once per collider of the node being left.
                        Roads_Manager.instance.DisablerBacktracking_Roads();
                    }
                    // Two names are removed so that the following Raycaster call re-adds the node
                    // under the car as current. Only one direction is removed.
                    Point.RemoveAt(Point.Count - 1);
                    Point.RemoveAt(Point.Count - 1);
                    if (Directions.Count > 0) Directions.RemoveAt(Directions.Count - 1);
                    // REMOVE RESET THE POINT COUNTER
                    for (int i = 0; i < 20; i++)
                    {
                        if (!Point.Contains("" + i))
                        {
                            GameObject.Find("" + i).GetComponent<Raycaster>().Counter = 0;
                        }
                    }
                    // Refills the three names from the tail. The i >= 0 guard makes a short list
                    // leave the older names untouched; with [a,b] left, Current_node becomes b and
                    // Previous_node a.
                    for (int i = Point.Count - 1; i > Point.Count - 4 && i >= 0; i--)
                    {
                        if (i == Point.Count - 1) // CURRENT NODE
                        {
                            Current_node = Point[i];
                        }
                        else if (i == Point.Count - 2)  //previous node
                        {
                            Previous_node = Point[i];
                        }
                        else if (i == Point.Count - 3) // Previous_Previous_Node
                        {
                            PrevPrev_node = Point[i];
                        }
                    }
                }
                else
                {
                    // Any other road hit clears ISBacktrack, which lets FixedUpdate recount roads
                    // again.
                    ISBacktrack = false;
                }
            }
            else if (Point != null && ISBacktrack && Point.Count <= 2)
            {
                Redraw_Calculation();
            }
            }
        }
    }
    #endregion
    ///CHECK IF THE PATH NODE NOT TOUCH IN NON PERFECT SQUARE THEN DISABLE THEM
    public void NonGridPathCheckers() {
        //GET THE STARTING POINT INDEX HERE FOR THE PATH ONLY
        //If Stores The Starting Point In String List
        if (!Track_Managers.instance.IsRoadTemplateActivate && !SessionManager.instance.IsSessionActivate && !SessionManager.instance.IsTemplateActivate && !SessionManager.instance.IsDefaultTrackActivate && GameObject.Find(Point[0]).GetComponent<Raycaster>().Counter == 0)
        {
            // Point[0] is listed for clearing only when no road template, session, session
            // template or default track is active, and only when its Counter is 0.
            Rpoint.Add(Point[0]);
        }

        //Add rest of the paths not connected in any way
        for (int i = 0; i < 20; i++)
        {
            // Every grid node missing from Point is listed as well, while Rpoint holds fewer than
            // 20 entries. Rpoint is never emptied here, so repeat calls add to the same list until
            // the cap.
            if (!Point.Contains("" + i))
            {
                if (Rpoint.Count < 20)
                {
                    Rpoint.Add("" + i);
                }
                // Runs after each missing node is found. Each run clears the roads of every node
                // listed so far.
                Deactivate_NonPathroads();
            }
        }
    }

    private void RoadCounter_Checker()
    {
        // Sets the previous node's Counter to the number of road kinds flagged on its
        // Roads_Manager, out of 28 kinds. For example, Straight_E_W and Diagonal_SE_NW set with
        // nothing else gives 2. FixedUpdate calls it each physics step, so the count follows flag
        // changes made while drawing.
        GameObject previous = GameObject.Find(Previous_node);
        previous.GetComponent<Raycaster>().Counter = 0;
        Roads_Manager handle = previous.gameObject.GetComponent<Roads_Manager>();
        //Straight_E_W
        if (handle.Straight_E_W)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Straight_N_S
        if (handle.Straight_N_S)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Diagonal_SE_NW
        if (handle.Diagonal_SE_NW)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Diagonal_SW_NE
        if (handle.Diagonal_SW_NE)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_E_Dignl_NE
        if (handle.Strt_E_Dignl_NE)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_E_Dignl_SE
        if (handle.Strt_E_Dignl_SE)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_N_Dignl_NE
        if (handle.Strt_N_Dignl_NE)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_N_Dignl_NW
        if (handle.Strt_N_Dignl_NW)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_W_Dignl_NW
        if (handle.Strt_W_Dignl_NW)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_W_Dignl_SW
        if (handle.Strt_W_Dignl_SW)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_S_Dignl_SE
        if (handle.Strt_S_Dignl_SE)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //Strt_S_Dignl_SW
        if (handle.Strt_S_Dignl_SW)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveCenter_East_South
        if (handle.CurveCenter_East_South)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveCenter_North_East
        if (handle.CurveCenter_North_East)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveCenter_North_West
        if (handle.CurveCenter_North_West)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveCenter_Weast_South
        if (handle.CurveCenter_Weast_South)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalAndCenetr_east_NorthWest
        if (handle.DiagnalAndCenetr_east_NorthWest)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalAndCenetr_North_SouthWest
        if (handle.DiagnalAndCenetr_North_SouthWest)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalAndCenetr_South_NorthEast
        if (handle.DiagnalAndCenetr_South_NorthEast)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalAndCenetr_West_SouthEast
        if (handle.DiagnalAndCenetr_West_SouthEast)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalCenter_East_Southwest
        if (handle.DiagnalCenter_East_Southwest)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalCenter_North_SouthEast
        if (handle.DiagnalCenter_North_SouthEast)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalCenter_South_Northwest
        if (handle.DiagnalCenter_South_Northwest)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //DiagnalCenter_West_NorthEast
        if (handle.DiagnalCenter_West_NorthEast)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveDiagnol_East_North_South
        if (handle.CurveDiagnol_East_North_South)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveDiagnol_North_East_West
        if (handle.CurveDiagnol_North_East_West)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveDiagnol_South_East_West
        if (handle.CurveDiagnol_South_East_West)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
        //CurveDiagnol_West_North_South
        if (handle.CurveDiagnol_West_North_South)
        {
            previous.GetComponent<Raycaster>().Counter += 1;
        }
    }
    // if all the roads of the previous or previous-previous node are inactive then reload the draw path scene
    private void Check_RoadsActiveorNot() {
        // Discards the drawing and reloads the scene when the previous node has none of its 28
        // road flags set. The previous-previous node is checked the same way, independently, so
        // both branches can fire in one call.
        Roads_Manager Previous = GameObject.Find(Previous_node).GetComponent<Roads_Manager>();
        Roads_Manager Previous_2 = GameObject.Find(PrevPrev_node).GetComponent<Roads_Manager>();
        if (!Previous.Straight_E_W && !Previous.Straight_N_S && !Previous.Diagonal_SE_NW && !Previous.Diagonal_SW_NE &&
             !Previous.CurveCenter_East_South && !Previous.CurveCenter_North_East && !Previous.CurveCenter_North_West && !Previous.CurveCenter_Weast_South &&
             !Previous.CurveDiagnol_East_North_South && !Previous.CurveDiagnol_North_East_West && !Previous.CurveDiagnol_South_East_West && !Previous.CurveDiagnol_West_North_South &&
             !Previous.DiagnalAndCenetr_east_NorthWest && !Previous.DiagnalAndCenetr_North_SouthWest && !Previous.DiagnalAndCenetr_South_NorthEast && !Previous.DiagnalAndCenetr_West_SouthEast &&
             !Previous.DiagnalCenter_East_Southwest && !Previous.DiagnalCenter_North_SouthEast && !Previous.DiagnalCenter_South_Northwest && !Previous.DiagnalCenter_West_NorthEast &&
             !Previous.Strt_E_Dignl_NE && !Previous.Strt_E_Dignl_SE && !Previous.Strt_N_Dignl_NE && !Previous.Strt_N_Dignl_NW && !Previous.Strt_S_Dignl_SE &&
             !Previous.Strt_S_Dignl_SW && !Previous.Strt_W_Dignl_NW && !Previous.Strt_W_Dignl_SW
            ) {
            IsDrwline = false;
            IsHanddrawn = false;
            IsPathdraw = true;
            TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(1).GetComponent<Image>().sprite =TrackEditerEvent.instance.BtnSprite[0];
            ShowErrorMessage();
            line.SetVertexCount(0);
            pointscount.Clear();
            Track_Managers.instance.Delete_TrackPoints();
            TrackEditerEvent.instance.LoadingBar.SetActive(true);
            StartCoroutine(Reload_DrawPathScene(2f));
        }
        if (!Previous_2.Straight_E_W && !Previous_2.Straight_N_S && !Previous_2.Diagonal_SE_NW && !Previous_2.Diagonal_SW_NE &&
             !Previous_2.CurveCenter_East_South && !Previous_2.CurveCenter_North_East && !Previous_2.CurveCenter_North_West && !Previous_2.CurveCenter_Weast_South &&
             !Previous_2.CurveDiagnol_East_North_South && !Previous_2.CurveDiagnol_North_East_West && !Previous_2.CurveDiagnol_South_East_West && !Previous_2.CurveDiagnol_West_North_South &&
             !Previous_2.DiagnalAndCenetr_east_NorthWest && !Previous_2.DiagnalAndCenetr_North_SouthWest && !Previous_2.DiagnalAndCenetr_South_NorthEast && !Previous_2.DiagnalAndCenetr_West_SouthEast &&
             !Previous_2.DiagnalCenter_East_Southwest && !Previous_2.DiagnalCenter_North_SouthEast && !Previous_2.DiagnalCenter_South_Northwest && !Previous_2.DiagnalCenter_West_NorthEast &&
             !Previous_2.Strt_E_Dignl_NE && !Previous_2.Strt_E_Dignl_SE && !Previous_2.Strt_N_Dignl_NE && !Previous_2.Strt_N_Dignl_NW && !Previous_2.Strt_S_Dignl_SE &&
             !Previous_2.Strt_S_Dignl_SW && !Previous_2.Strt_W_Dignl_NW && !Previous_2.Strt_W_Dignl_SW){
            IsDrwline = false;
            IsHanddrawn = false;
            IsPathdraw = true;
            TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(1).GetComponent<Image>().sprite = TrackEditerEvent.instance.BtnSprite[0];
            ShowErrorMessage();
            line.SetVertexCount(0);
            pointscount.Clear();
            Track_Managers.instance.Delete_TrackPoints();
            TrackEditerEvent.instance.LoadingBar.SetActive(true);
            StartCoroutine(Reload_DrawPathScene(2f));
        }
    }

    private void Deactivator_CurrntPrevRoads(string _trackNode) {
        // Clears each road flag whose matching G_ object is inactive in the hierarchy. Flags are
        // never set to true here, so this only lowers the flags to what is still visible after
        // sprites were hidden.
        Roads_Manager Cur = GameObject.Find(_trackNode).GetComponent<Roads_Manager>();
        //Straight_E_W
        if (!Cur.G_Straight_E_W.activeInHierarchy)
        {
            Cur.Straight_E_W = false;
        }
        //Straight_N_S
        if (!Cur.G_Straight_N_S.activeInHierarchy)
        {
            Cur.Straight_N_S = false;
        }
        //Diagonal_SE_NW
        if (!Cur.G_Diagonal_SE_NW.activeInHierarchy)
        {
            Cur.Diagonal_SE_NW = false;
        }
        //Diagonal_SW_NE
        if (!Cur.G_Diagonal_SW_NE.activeInHierarchy)
        {
            Cur.Diagonal_SW_NE = false;
        }
        //CurveCenter_East_South
        if (!Cur.G_CurveCenter_East_South.activeInHierarchy)
        {
            Cur.CurveCenter_East_South = false;
        }
        //CurveCenter_North_East
        if (!Cur.G_CurveCenter_North_East.activeInHierarchy)
        {
            Cur.CurveCenter_North_East = false;
        }
        //CurveCenter_North_West
        if (!Cur.G_CurveCenter_North_West.activeInHierarchy)
        {
            Cur.CurveCenter_North_West = false;
        }
        //CurveCenter_Weast_South
        if (!Cur.G_CurveCenter_Weast_South.activeInHierarchy)
        {
            Cur.CurveCenter_Weast_South = false;
        }
        //CurveDiagnol_East_North_South
        if (!Cur.G_CurveDiagnol_East_North_South.activeInHierarchy)
        {
            Cur.CurveDiagnol_East_North_South = false;
        }
        //CurveDiagnol_North_East_West
        if (!Cur.G_CurveDiagnol_North_East_West.activeInHierarchy)
        {
            Cur.CurveDiagnol_North_East_West = false;
        }
        //CurveDiagnol_South_East_West
        if (!Cur.G_CurveDiagnol_South_East_West.activeInHierarchy)
        {
            Cur.CurveDiagnol_South_East_West = false;
        }
        //CurveDiagnol_West_North_South
        if (!Cur.G_CurveDiagnol_West_North_South.activeInHierarchy)
        {
            Cur.CurveDiagnol_West_North_South = false;
        }
        //Strt_E_Dignl_NE
        if (!Cur.G_Strt_E_Dignl_NE.activeInHierarchy)
        {
            Cur.Strt_E_Dignl_NE = false;
        }
        //Strt_E_Dignl_SE
        if (!Cur.G_Strt_E_Dignl_SE.activeInHierarchy)
        {
            Cur.Strt_E_Dignl_SE = false;
        }
        //Strt_N_Dignl_NW
        if (!Cur.G_Strt_N_Dignl_NW.activeInHierarchy)
        {
            Cur.Strt_N_Dignl_NW = false;
        }
        //Strt_N_Dignl_NE
        if (!Cur.G_Strt_N_Dignl_NE.activeInHierarchy)
        {
            Cur.Strt_N_Dignl_NE = false;
        }
        //Strt_S_Dignl_SW
        if (!Cur.G_Strt_S_Dignl_SW.activeInHierarchy)
        {
            Cur.Strt_S_Dignl_SW = false;
        }
        //Strt_S_Dignl_SE
        if (!Cur.G_Strt_S_Dignl_SE.activeInHierarchy)
        {
            Cur.Strt_S_Dignl_SE = false;
        }
        //Strt_W_Dignl_NW
        if (!Cur.G_Strt_W_Dignl_NW.activeInHierarchy)
        {
            Cur.Strt_W_Dignl_NW = false;
        }
        //Strt_W_Dignl_SW
        if (!Cur.G_Strt_W_Dignl_SW.activeInHierarchy)
        {
            Cur.Strt_W_Dignl_SW = false;
        }
        //DiagnalAndCenetr_West_SouthEast
        if (!Cur.G_DiagnalAndCenetr_West_SouthEast.activeInHierarchy)
        {
            Cur.DiagnalAndCenetr_West_SouthEast = false;
        }
        //DiagnalCenter_West_NorthEast
        if (!Cur.G_DiagnalCenter_West_NorthEast.activeInHierarchy)
        {
            Cur.DiagnalCenter_West_NorthEast = false;
        }
        //DiagnalCenter_North_SouthEast
        if (!Cur.G_DiagnalCenter_North_SouthEast.activeInHierarchy)
        {
            Cur.DiagnalCenter_North_SouthEast = false;
        }
        //DiagnalAndCenetr_North_SouthWest
        if (!Cur.G_DiagnalAndCenetr_North_SouthWest.activeInHierarchy)
        {
            Cur.DiagnalAndCenetr_North_SouthWest = false;
        }
        //DiagnalAndCenetr_South_NorthEast
        if (!Cur.G_DiagnalAndCenetr_South_NorthEast.activeInHierarchy)
        {
            Cur.DiagnalAndCenetr_South_NorthEast = false;
        }
        //DiagnalCenter_South_Northwest
        if (!Cur.G_DiagnalCenter_South_Northwest.activeInHierarchy)
        {
            Cur.DiagnalCenter_South_Northwest = false;
        }
        //DiagnalCenter_East_Southwest
        if (!Cur.G_DiagnalCenter_East_Southwest.activeInHierarchy)
        {
            Cur.DiagnalCenter_East_Southwest = false;
        }
        //DiagnalAndCenetr_east_NorthWest
        if (!Cur.G_DiagnalAndCenetr_east_NorthWest.activeInHierarchy)
        {
            Cur.DiagnalAndCenetr_east_NorthWest = false;
        }
    }
    //DEACTIVATING THE NON PATH ADJACENT NODES
    private void Deactivate_NonPathroads() {
        // For every name in Rpoint, enables the BoxCollider on child 7, then turns off all 28 road
        // flags and hides their objects, so the node shows no road.
        foreach (string p in Rpoint) {
            Roads_Manager ADJA = GameObject.Find(p).GetComponent<Roads_Manager>();           
            GameObject.Find(p).transform.GetChild(7).GetComponent<BoxCollider>().enabled = true;       
            //Straight_E_W
            ADJA.Straight_E_W = false;
            ADJA.G_Straight_E_W.SetActive(false);
            //Straight_N_S
            ADJA.Straight_N_S = false;
            ADJA.G_Straight_N_S.SetActive(false);
            //CurveCenter_East_South
            ADJA.CurveCenter_East_South = false;
            ADJA.G_CurveCenter_East_South.SetActive(false);
            //CurveCenter_North_East
            ADJA.CurveCenter_North_East = false;
            ADJA.G_CurveCenter_North_East.SetActive(false);
            //CurveCenter_North_West
            ADJA.CurveCenter_North_West = false;
            ADJA.G_CurveCenter_North_West.SetActive(false);
            //CurveCenter_Weast_South
            ADJA.CurveCenter_Weast_South = false;
            ADJA.G_CurveCenter_Weast_South.SetActive(false);
            //Diagonal_SE_NW
            ADJA.Diagonal_SE_NW = false;
            ADJA.G_Diagonal_SE_NW.SetActive(false);
            //Diagonal_SW_NE
            ADJA.Diagonal_SW_NE = false;
            ADJA.G_Diagonal_SW_NE.SetActive(false);
            //DiagnalAndCenetr_east_NorthWest
            ADJA.DiagnalAndCenetr_east_NorthWest = false;
            ADJA.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);
            //DiagnalAndCenetr_North_SouthWest
            ADJA.DiagnalAndCenetr_North_SouthWest = false;
            ADJA.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
            //DiagnalAndCenetr_South_NorthEast
            ADJA.DiagnalAndCenetr_South_NorthEast = false;
            ADJA.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
            //DiagnalCenter_East_Southwest
            ADJA.DiagnalCenter_East_Southwest = false;
            ADJA.G_DiagnalCenter_East_Southwest.SetActive(false);
            //DiagnalCenter_West_NorthEast
            ADJA.DiagnalCenter_West_NorthEast = false;
            ADJA.G_DiagnalCenter_West_NorthEast.SetActive(false);
            //DiagnalCenter_North_SouthEast
            ADJA.DiagnalCenter_North_SouthEast = false;
            ADJA.G_DiagnalCenter_North_SouthEast.SetActive(false);
            //DiagnalCenter_South_Northwest
            ADJA.DiagnalCenter_South_Northwest = false;
            ADJA.G_DiagnalCenter_South_Northwest.SetActive(false);
            //DiagnalAndCenetr_West_SouthEast
            ADJA.DiagnalAndCenetr_West_SouthEast = false;
            ADJA.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
            //Strt_E_Dignl_NE
            ADJA.Strt_E_Dignl_NE = false;
            ADJA.G_Strt_E_Dignl_NE.SetActive(false);
            //Strt_E_Dignl_SE
            ADJA.Strt_E_Dignl_SE = false;
            ADJA.G_Strt_E_Dignl_SE.SetActive(false);
            //Strt_N_Dignl_NW
            ADJA.Strt_N_Dignl_NW = false;
            ADJA.G_Strt_N_Dignl_NW.SetActive(false);
            //Strt_N_Dignl_NE
            ADJA.Strt_N_Dignl_NE = false;
            ADJA.G_Strt_N_Dignl_NE.SetActive(false);
            //Strt_S_Dignl_SW
            ADJA.Strt_S_Dignl_SW = false;
            ADJA.G_Strt_S_Dignl_SW.SetActive(false);
            //Strt_S_Dignl_SE
            ADJA.Strt_S_Dignl_SE = false;
            ADJA.G_Strt_S_Dignl_SE.SetActive(false);
            //Strt_W_Dignl_NW
            ADJA.Strt_W_Dignl_NW = false;
            ADJA.G_Strt_W_Dignl_NW.SetActive(false);
            //Strt_W_Dignl_SW
            ADJA.Strt_W_Dignl_SW = false;
            ADJA.G_Strt_W_Dignl_SW.SetActive(false);
            //CurveDiagnol_South_East_West
            ADJA.CurveDiagnol_South_East_West = false;
            ADJA.G_CurveDiagnol_South_East_West.SetActive(false);
            //CurveDiagnol_East_North_South
            ADJA.CurveDiagnol_East_North_South = false;
            ADJA.G_CurveDiagnol_East_North_South.SetActive(false);
            //CurveDiagnol_West_North_South
            ADJA.CurveDiagnol_West_North_South = false;
            ADJA.G_CurveDiagnol_West_North_South.SetActive(false);
            //CurveDiagnol_North_East_West
            ADJA.CurveDiagnol_North_East_West = false;
            ADJA.G_CurveDiagnol_North_East_West.SetActive(false);

        }     
    }
    //GET THE RAY HIT SPRITE 
    private void Spritename_Getter() {
        // Reads the ActiveSprite names of the last nodes. With exactly two names it fills the
        // current and previous names; with more it also fills the previous-previous one. With
        // fewer than two it leaves all three as they were.
        if (Point.Count == 2){
            CurActiveSpritename = GameObject.Find(Current_node).GetComponent<Roads_Manager>().ActiveSprite;
        }
        if (Point.Count == 2){
            PrevActiveSpritename = GameObject.Find(Previous_node).GetComponent<Roads_Manager>().ActiveSprite;
        }
        if (Point.Count > 2){
             CurActiveSpritename = GameObject.Find(Current_node).GetComponent<Roads_Manager>().ActiveSprite;
             PrevActiveSpritename = GameObject.Find(Previous_node).GetComponent<Roads_Manager>().ActiveSprite;
             PrevPrevActiveSpriteName = GameObject.Find(PrevPrev_node).GetComponent<Roads_Manager>().ActiveSprite;

        }       

        

    }
}
