/*
 * Builds, reads back and clears the road layout of a grid of road nodes kept as children of this
 * object. ActiveRoadBlock turns on one sprite child per road, chosen from PathDraw_Manager's
 * ActiveSprite strings. Active_GridFlags then copies which Roads_Manager G_ objects are active
 * into the bool flags of the same name. FatchID turns those flags into numeric ids through GetId,
 * appends them and each node's HurdleInfo keys to other managers' lists, and builds
 * Constant.ROAD_LIST from PathDraw_Manager's Point and Directions, marking the blocks that
 * CheckIsRoad rejects. Remove_AllNodeSprites clears flags and objects again for the nodes
 * collected in Start.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GridManager : MonoBehaviour
{
    /// <summary>
    /// Static handle to this component, assigned in Awake. If a second GridManager wakes later, it
    /// replaces the reference, so only the most recently woken instance is reachable through this
    /// field.
    /// </summary>
    public static GridManager _Instance;
    /// <summary>
    /// Holds the nodes in row-major order as Start fills them: NodeList[i*5+j] is child j of child
    /// i of this object, over four groups of five, so 20 entries. It stays empty until Start has
    /// run, and Remove_AllNodeSprites walks only these entries.
    /// </summary>
    public List<Transform> NodeList = new List<Transform>();
    /// <summary>
    /// Awake runs before any Start for objects active when the scene loads, so _Instance is already
    /// set by the time this or other components reach their Start methods.
    /// </summary>
    private void Awake()
    {
        _Instance = this;

    }
    /// <summary>
    /// Collects the first five children of each of the first four children of this object into
    /// NodeList. The hierarchy needs at least four groups with at least five children each, because
    /// GetChild fails for an index past the last child. Start runs once per component, so NodeList
    /// is filled once and never rebuilt here.
    /// </summary>
    void Start()
    {
        //find road from heirarchy
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                // Example: with i = 2 and j = 3, child 3 of group 2 is stored at position 13
                // (2*5+3). GetRoadBlock(13) returns the same node, so the two lookups stay
                // interchangeable for indexes 0 to 19.
                NodeList.Add(transform.GetChild(i).GetChild(j));
            }
        }
    }

    #region Check Algos

    /// <summary>
    /// Reads the current layout out of the grid in two passes. The first pass walks every road
    /// under children 0 to 4 of this object in sibling order, turns each road's flags into an id
    /// with GetId, and appends that id and the road's HurdleInfo keys to lists on other managers.
    /// The second pass builds RoadBlock entries along the path stored in PathDraw_Manager. Nothing
    /// here sets the Roads_Manager flags, so they must already describe the layout, for example
    /// after ActiveRoadBlock has run Active_GridFlags.
    /// </summary>
    public void FatchID ()
    {
        // Flat position across all visited roads. It is not reset between groups, so the k-th road
        // in visit order fills Id_List[k]. ActiveRoadBlock uses the same visit order, so its
        // ActiveSprite[k] refers to the same road.
        int Index = 0;
        RoadBlock block = null;
        // A new 20-slot array on each call, so Id_List holds only this call's ids. The lists
        // filled below are only appended to, so each call adds another full set of entries after
        // whatever earlier calls left.
        Constant.Id_List = new int[20];
        // Visits children 0 to 4 of this object, five groups, while Start's NodeList covers only
        // the first four.
        for (int i = 0; i < 5; i++) {
            //Store IDs from all grid blocks into Constant.Id_List
            foreach (Transform road in this.transform.GetChild(i)) {
				// GetId returns 0 when none of the road's flags is set. When several flags are
				// set, it returns the highest id among them.
				var id = GetId(road);
                // The id is stored as text, so 45 becomes "45". The track list and the session
                // list receive the same value in the same order, so their entries line up road by
                // road.
                Track_Managers.instance.Track_SpriteID.Add (""+id);
                SessionManager.instance.SessionTrack_SpriteID.Add ("" + id);
                // The four HurdleInfo values are appended as strings to four separate lists in the
                // same step. Entry k of each list and of the sprite id lists therefore belongs to
                // the same road. FatchOnOff_RoadKeys appends the same four values, so calling both
                // methods adds two sets.
                HurdleData_Manager.Instnce.OnRoadKey.Add(road.GetComponent<HurdleInfo>().onRoadKey.ToString());
                HurdleData_Manager.Instnce.OffRoadKey.Add(road.GetComponent<HurdleInfo>().offRoadKey.ToString());
                HurdleData_Manager.Instnce.OnRoadRotation.Add(road.GetComponent<HurdleInfo>().onRoadRotation.ToString());
                HurdleData_Manager.Instnce.OffRoadRotation.Add(road.GetComponent<HurdleInfo>().offRoadRotation.ToString());

                // Stores the numeric id in the next slot. With twenty roads under the visited
                // groups, this fills slots 0 to 19 in visit order.
                Constant.Id_List [Index] = id;
				Index++;
			}
		}

        //Store Roads into Constant.ROAD_LIST
        for (int i = 1; i < PathDraw_Manager.instance.Point.Count - 1; i++)
        {
            // The loop above runs from Point[1] to the second-to-last point, leaving out the first
            // and last entries of the path. Example: with four points A, B, C, D, only B and C
            // become blocks, and with two or fewer points no block is built. Each iteration
            // creates a new RoadBlock, so no two list entries share one object.
            block = new RoadBlock();
            // The point value becomes the block's ID. The next step uses that ID as a GameObject
            // name to find the node in the scene, so point values have to match node names.
            block.SetID(PathDraw_Manager.instance.Point[i]);

            // GameObject.Find searches the whole scene by name and returns only active objects.
            // The lines that follow need a non-null result, so each point between the first and
            // last must name an active object with a Roads_Manager.
            GameObject roadblock = GameObject.Find(block.GetID());

            Transform _roadblock = roadblock.transform;

            // Key3D is the same id GetId produced in the first pass. It is read again here from
            // the found object's Roads_Manager flags, so it reflects the flags at the moment of
            // this call.
            int id3d = GetId(_roadblock);

            block.SetKey3D(id3d);

            // Directions is offset by one from Point: Point[i] pairs with Directions[i - 1]. In
            // the A, B, C, D example, B takes Directions[0] and C takes Directions[1]. Directions
            // needs at least Point.Count - 2 entries.
            String direction = PathDraw_Manager.instance.Directions[i - 1];
            block.SetDirection(direction);

            // CheckIsRoad reads both Key3D and the direction from the block, so both setters must
            // run before this call, as they do above.
            bool isRoad = CheckIsRoad(block);
            block.SetIsRoad(isRoad);

            // Blocks are appended without clearing the list first, so ROAD_LIST keeps blocks from
            // earlier calls unless other code empties it.
            Constant.ROAD_LIST.Add(block);
        }

        // Point must hold at least two entries for this index. When it has three or more, this is
        // the same value as the ID of the first block this call added to ROAD_LIST.
        Constant.StartingNodeID = PathDraw_Manager.instance.Point[1];
    }

    /// <summary>
    /// Appends only the HurdleInfo keys and rotations. It walks children 0 to 4 in the same order
    /// as FatchID, so its entries line up road by road with that method's visit order. It does not
    /// touch the sprite id lists or Id_List, and running it after FatchID adds a second set of
    /// keys.
    /// </summary>
    public void FatchOnOff_RoadKeys()
    {
        for (int i = 0; i < 5; i++)
        {
            foreach (Transform road in this.transform.GetChild(i))
            {
                // Each value goes through ToString, so the four lists hold text whatever the
                // HurdleInfo field types are. The four appends for one road happen together, which
                // keeps the lists the same length.
                HurdleData_Manager.Instnce.OnRoadKey.Add(road.GetComponent<HurdleInfo>().onRoadKey.ToString());
                HurdleData_Manager.Instnce.OffRoadKey.Add(road.GetComponent<HurdleInfo>().offRoadKey.ToString());
                HurdleData_Manager.Instnce.OnRoadRotation.Add(road.GetComponent<HurdleInfo>().onRoadRotation.ToString());
                HurdleData_Manager.Instnce.OffRoadRotation.Add(road.GetComponent<HurdleInfo>().offRoadRotation.ToString());
            }
        }

    }

    #region FetchAllNodes
    /// <summary>
    /// Maps a flat index from 0 to 19 to the node at group index / 5 and position index % 5, the
    /// same layout Start uses for NodeList. It reads the hierarchy directly instead of NodeList, so
    /// it also works before Start has run. Example: 7 falls in 5 to 9, so it returns child 2 of
    /// group 1, the node at NodeList[7].
    /// </summary>
    public Transform GetRoadBlock(int index)
    {
        Transform block = null;
        // Each branch fixes the group by range, and index % 5 picks the position inside it.
        // Example: 14 is in 10 to 14, and 14 % 5 = 4, so it returns the last node of group 2.
        if (index >= 0 && index <= 4)
        {
            block = this.transform.GetChild(0).GetChild(index % 5);
        }
        else if (index >= 5 && index <= 9)
        {
            block = this.transform.GetChild(1).GetChild(index % 5);
        }
        else if (index >= 10 && index <= 14)
        {
            block = this.transform.GetChild(2).GetChild(index % 5);
        }
        else if (index >= 15 && index <= 19)
        {
            block = this.transform.GetChild(3).GetChild(index % 5);
        }
        // Returns null for negative indexes and for 20 or above, since no branch matches them.
        // Callers need to check for null before using the result.
        return block;
    }
	#endregion

	/// <summary>
	/// Puts a saved layout back onto the grid. For each road under children 0 to 4, in the same
	/// order FatchID uses, it parses the matching ActiveSprite entry, turns on that sprite child
	/// through SpriteLogic and then refreshes the flags with Active_GridFlags. ActiveSprite needs a
	/// whole-number string for every road visited.
	/// </summary>
	public void ActiveRoadBlock() {
		// Flat counter across all groups, not reset per group, so it indexes ActiveSprite in the
		// same order that FatchID fills Id_List.
		int Index = 0;
        for (int i = 0; i < 5; i++){ 
            //Active Roads for Sprite
			foreach (Transform road in this.transform.GetChild(i)) { 
				// int.Parse throws on text that is not a whole number, which stops the loop at
				// that road. "0" parses, but SpriteLogic has no case for 0, so such a road shows
				// nothing.
				int spriteId =  int.Parse (PathDraw_Manager.instance.ActiveSprite[Index]);
                // Example: "45" turns on child 16 of group 6 (45 - 29). If that object is the one
                // Roads_Manager holds as G_Strt_W_Dignl_NE_NW_SE, Active_GridFlags sets
                // Strt_W_Dignl_NE_NW_SE, and GetId later returns 45, closing the round trip from
                // saved string to saved id.
                SpriteLogic (road, spriteId);
				// Runs once per road, so the whole grid is rescanned after every activation. Only
				// the scan after the last road sees every sprite. Flags are only ever set true, so
				// the earlier scans set nothing that the last scan would not also set.
				Active_GridFlags ();
				Index++;
			}
		}
    }

    /// <summary>
    /// Copies which road pieces are visible into the Roads_Manager flags. For each road, every G_
    /// object active in the hierarchy sets the bool of the same name without the G_ prefix. Flags
    /// are never set false here, so a flag stays set until Remove_AllNodeSprites clears it. Every
    /// road visited needs a Roads_Manager with all its G_ references assigned.
    /// </summary>
    void Active_GridFlags()
    {
        // Looks the grid up by the name "Grid" instead of using this object. The scene therefore
        // needs an active object with that name, and the lookup is repeated on every call.
        GameObject go_Grid = GameObject.Find("Grid");

        // Walks children 0 to 4 of that object, the same five groups that FatchID and
        // ActiveRoadBlock visit.
        for (int j = 0; j < 5; j++)
        {
            // GetComponentInChildren<Transform>() returns the group's own Transform, because the
            // search starts at the object itself. Enumerating a Transform yields its direct
            // children, so this loop visits the roads of group j.
            foreach (Transform _road in go_Grid.transform.GetChild(j).GetComponentInChildren<Transform>())
            {
                // activeInHierarchy is true only when the object and all of its parents are
                // active. A sprite turned on under an inactive parent therefore leaves its flag
                // unset.
                if (_road.GetComponent<Roads_Manager>().G_Straight_E_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Straight_E_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Straight_N_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Straight_N_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Diagonal_SE_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Diagonal_SE_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Diagonal_SW_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Diagonal_SW_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveCenter_East_South.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveCenter_East_South = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveCenter_North_East.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveCenter_North_East = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveCenter_North_West.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveCenter_North_West = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveCenter_Weast_South.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveCenter_Weast_South = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveDiagnol_East_North_South.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveDiagnol_East_North_South = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveDiagnol_North_East_West.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveDiagnol_North_East_West = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveDiagnol_South_East_West.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveDiagnol_South_East_West = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_CurveDiagnol_West_North_South.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().CurveDiagnol_West_North_South = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_E_Dignl_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_E_Dignl_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_E_Dignl_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_E_Dignl_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_Dignl_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_Dignl_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_Dignl_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_Dignl_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_Dignl_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_Dignl_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_Dignl_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_Dignl_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_W_Dignl_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_W_Dignl_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_W_Dignl_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_W_Dignl_SW = true;
                }
                // GetId numbers this flag 24, and SpriteLogic shows id 24 as child 7 of group 3.
                // The order of checks in this method does not follow the id order, but the order
                // does not matter because each check only sets its own flag.
                if (_road.GetComponent<Roads_Manager>().G_DiagnalAndCenetr_east_NorthWest.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalAndCenetr_east_NorthWest = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalAndCenetr_North_SouthWest.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalAndCenetr_North_SouthWest = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalAndCenetr_South_NorthEast.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalAndCenetr_South_NorthEast = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalCenter_East_Southwest.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalCenter_East_Southwest = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalCenter_West_NorthEast.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalCenter_West_NorthEast = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalCenter_North_SouthEast.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalCenter_North_SouthEast = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalCenter_South_Northwest.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalCenter_South_Northwest = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_DiagnalAndCenetr_West_SouthEast.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().DiagnalAndCenetr_West_SouthEast = true;
                }
                // GetId numbers these two flags 29 and 30, the first two pieces of group 6 in
                // SpriteLogic. If a road has several G_ objects active, several flags end up true,
                // and GetId reports only the highest of their ids.
                if (_road.GetComponent<Roads_Manager>().G_Straight_N_E_W_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Straight_N_E_W_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Diagonal_N_E_W_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Diagonal_N_E_W_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_EW_Dignl_NE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_EW_Dignl_NE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NS_Dignl_NW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NS_Dignl_NW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_E_Dignl_NW_NE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_E_Dignl_NW_NE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_Dignl_NW_SW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_Dignl_NW_SW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_W_Dignl_NE_SE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_W_Dignl_NE_SE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_Dignl_NW_NE_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_Dignl_NW_NE_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NEW_Dignl_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NEW_Dignl_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NWS_Dignl_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NWS_Dignl_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_WES_Dignl_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_WES_Dignl_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NES_Dignl_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NES_Dignl_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_EW_Dignl_NW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_EW_Dignl_NW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NS_Dignl_NE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NS_Dignl_NE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_E_Dignl_NW_SW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_E_Dignl_NW_SW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_Dignl_NE_SW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_Dignl_NE_SW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_W_Dignl_NE_NW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_W_Dignl_NE_NW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_Dignl_NW_NE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_Dignl_NW_NE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NEW_Dignl_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NEW_Dignl_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NWS_Dignl_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NWS_Dignl_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_WES_Dignl_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_WES_Dignl_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_NES_Dignl_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_NES_Dignl_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_E_Dignl_NW_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_E_Dignl_NW_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_E_Dignl_NW_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_E_Dignl_NW_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_W_Dignl_SE_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_W_Dignl_SE_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_W_Dignl_SE_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_W_Dignl_SE_SW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_W_Dignl_NE_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_W_Dignl_NE_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_W_Dignl_NE_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_W_Dignl_NE_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_N_E_Dignl_SW_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_N_E_Dignl_SW_SE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Strt_S_E_Dignl_SW_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Strt_S_E_Dignl_SW_NW = true;
                }
                // Dgnl_NE_W_Dignl_SW_N is id 59 in GetId. SpriteLogic shows it as child 30 of
                // group 6 (59 - 29), and CheckIsRoad tests key 59 against "U_RD" and "RD_U".
                if (_road.GetComponent<Roads_Manager>().G_Dgnl_NE_W_Dignl_SW_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Dgnl_NE_W_Dignl_SW_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Dgnl_NW_S_Dignl_SE_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Dgnl_NW_S_Dignl_SE_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Dgnl_NW_E_Dignl_SE_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Dgnl_NW_E_Dignl_SE_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Dgnl_SW_E_Dignl_NE_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Dgnl_SW_E_Dignl_NE_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_EN_Dignl_NE_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_EN_Dignl_NE_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_Dignl_NW_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_Dignl_NW_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_Dignl_SE_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SW_Dignl_SW_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SW_Dignl_SW_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_Dignl_SE_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_Dignl_NE_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_Dignl_NE_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_Dignl_NW_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_Dignl_NW_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_Dignl_SE_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SW_Dignl_SW_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_Dignl_SW_NE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_Dignl_SW_NE = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_Dignl_SE_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_Dignl_SE_NW = true;
                }
                // Center_SE_SW_Strt_N_S is id 75 in GetId. CheckIsRoad marks key 75 as not road
                // when the direction is "LD_RD" or "RD_LD".
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_SW_Strt_N_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_SW_Strt_N_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_NW_Strt_N_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_NW_Strt_N_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_SE_Strt_E_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_SE_Strt_E_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_SW_Strt_E_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_SW_Strt_E_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_SW_Dignl_NW_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_SW_Dignl_NW_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_SW_Dignl_NE_S.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_SW_Dignl_NE_S = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_SE_Dignl_NW_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_SE_Dignl_NW_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_SW_Dignl_NE_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_SW_Dignl_NE_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_NW_Dignl_SE_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_NW_Dignl_SE_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_NW_Dignl_SW_N.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_NW_Dignl_SW_N = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_SE_Dignl_SW_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_SE_Dignl_SW_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_SW_Dignl_SE_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_SW_Dignl_SE_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_SW_Center_S_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_SW_Center_S_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_SE_SW_Center_S_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_SE_SW_Center_S_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_SE_Center_N_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_SE_Center_N_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_SW_Center_N_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_SW_Center_N_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_NW_Center_N_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_NW_Center_N_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_NW_Center_N_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_NW_Center_N_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NE_SE_Center_S_E.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NE_SE_Center_S_E = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_NW_SW_Center_S_W.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_NW_SW_Center_S_W = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_N_SW_Center_S_NW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_N_SW_Center_S_NW = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_E_NW_Center_W_EN.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_E_NW_Center_W_EN = true;
                }
                if (_road.GetComponent<Roads_Manager>().G_Center_S_EN_Center_N_SE.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_S_EN_Center_N_SE = true;
                }
                // This last pair, Center_W_ES_Center_E_SW, is id 98. That is the highest id GetId
                // assigns and the last case in SpriteLogic, child 69 of group 6.
                if (_road.GetComponent<Roads_Manager>().G_Center_W_ES_Center_E_SW.activeInHierarchy)
                {
                    _road.GetComponent<Roads_Manager>().Center_W_ES_Center_E_SW = true;
                }
            }

        }
    }
    /// <summary>
    /// Turns on one sprite object under block, chosen by id: block's child is the group and the
    /// group's child is the piece. Groups follow id ranges, not id order: 1–2 use group 0, 3–4
    /// group 2, 5–8 group 1, 9–16 group 4, 17–24 group 3, 25–28 group 5 and 29–98 group 6. Nothing
    /// is turned off here, so sprites from earlier calls stay on until something resets them.
    /// </summary>
    private void SpriteLogic (Transform block, int id )
    {


        // There is no default case, so 0, negative ids and ids above 98 leave block unchanged
        // without any error.
        switch (id) {
		// Within a group, the piece index is the id minus the group's first id. Id 1 is child 0
		// and id 2 is child 1 of group 0.
		case 1 : 
			block.GetChild (0).GetChild (0).gameObject.SetActive (true); 
            break;
		case  2:
			block.GetChild (0).GetChild (1).gameObject.SetActive (true); 
            break;
		// Ids 5 to 8 sit in group 1 even though ids 3 and 4 come between them numerically.
		// Example: 7 - 5 = 2, so id 7 turns on child 2 of group 1.
		case 5 : 
			block.GetChild (1).GetChild (0).gameObject.SetActive (true);
            break;
		case  6:
			block.GetChild (1).GetChild (1).gameObject.SetActive (true);
            break;
		case  7:
			block.GetChild (1).GetChild (2).gameObject.SetActive (true);
            break;
		case 8 : 
			block.GetChild (1).GetChild (3).gameObject.SetActive (true);
            break;
		// Ids 3 and 4 use group 2, children 0 and 1.
		case 3 : 
			block.GetChild (2).GetChild (0).gameObject.SetActive (true);
            break;
		case 4 :
			block.GetChild (2).GetChild (1).gameObject.SetActive (true);
            break;
		// Ids 17 to 24 fill group 3, children 0 to 7. Example: 20 - 17 = 3, so id 20 turns on
		// child 3.
		case 17 : 
			block.GetChild (3).GetChild (0).gameObject.SetActive (true);
            break;
		case 18 : 
			block.GetChild (3).GetChild (1).gameObject.SetActive (true);
            break;
		case 19 : 
			block.GetChild (3).GetChild (2).gameObject.SetActive (true);
            break;
		case 20 : 
			block.GetChild (3).GetChild (3).gameObject.SetActive (true);
            break;
		case 21 : 
			block.GetChild (3).GetChild (4).gameObject.SetActive (true);
            break;
		case 22 : 
			block.GetChild (3).GetChild (5).gameObject.SetActive (true);
            break;
		case 23 :
			block.GetChild (3).GetChild (6).gameObject.SetActive (true);
            break;
		case 24 : 
			block.GetChild (3).GetChild (7).gameObject.SetActive (true);
            break;
		// Ids 9 to 16 fill group 4, children 0 to 7. Example: 13 - 9 = 4, so id 13 turns on child
		// 4.
		case 9 :
			block.GetChild (4).GetChild (0).gameObject.SetActive (true);
            break;
		case 10 :
			block.GetChild (4).GetChild (1).gameObject.SetActive (true);
            break;
		case 11 : 
			block.GetChild (4).GetChild (2).gameObject.SetActive (true);
            break;
		case 12 :
			block.GetChild (4).GetChild (3).gameObject.SetActive (true);
            break;
		case 13 : 
			block.GetChild (4).GetChild (4).gameObject.SetActive (true);
            break;
		case 14 :
			block.GetChild (4).GetChild (5).gameObject.SetActive (true);
            break;
		case 15 :
			block.GetChild (4).GetChild (6).gameObject.SetActive (true);
            break;
		case 16 : 
			block.GetChild (4).GetChild (7).gameObject.SetActive (true);
            break;
		// Ids 25 to 28 fill group 5, children 0 to 3.
		case 25 :
			block.GetChild (5).GetChild (0).gameObject.SetActive (true);
            break;
		case 26 : 
			block.GetChild (5).GetChild (1).gameObject.SetActive (true);
            break;
		case 27 :
			block.GetChild (5).GetChild (2).gameObject.SetActive (true);
            break;
		case 28 : 
			block.GetChild (5).GetChild (3).gameObject.SetActive (true);
            break;
		// From here on, every id maps to group 6 at child id - 29. Id 29 is child 0 and id 50 is
		// child 21, so group 6 needs 70 children to reach id 98.
		case 29 :
			block.GetChild (6).GetChild (0).gameObject.SetActive (true);
            break;
		case 30 : 
			block.GetChild (6).GetChild (1).gameObject.SetActive (true);
            break;
		case 31 :
			block.GetChild (6).GetChild (2).gameObject.SetActive (true);
            break;
		case 32 : 
			block.GetChild (6).GetChild (3).gameObject.SetActive (true);
            break;
        case 33: 
			block.GetChild (6).GetChild (4).gameObject.SetActive (true);
            break;
        case 34: 
			block.GetChild (6).GetChild (5).gameObject.SetActive (true);
            break;
        case 35:
			block.GetChild (6).GetChild (6).gameObject.SetActive (true);
            break;
		case 36:
			block.GetChild (6).GetChild (7).gameObject.SetActive (true);
            break;
        case 37:
			block.GetChild (6).GetChild (8).gameObject.SetActive (true);
            break;
		case 38:
			block.GetChild (6).GetChild (9).gameObject.SetActive (true);
            break;
		case 39:
			block.GetChild (6).GetChild (10).gameObject.SetActive (true);
            break;
		case 40:
			block.GetChild (6).GetChild (11).gameObject.SetActive (true);
            break;
		case 41:
			block.GetChild (6).GetChild (12).gameObject.SetActive (true);
            break;
		case 42:
			block.GetChild (6).GetChild (13).gameObject.SetActive (true);
            break;
		case 43:
			block.GetChild (6).GetChild (14).gameObject.SetActive (true);
            break;
		case 44:
			block.GetChild (6).GetChild (15).gameObject.SetActive (true);
            break;
		case 45:
			block.GetChild (6).GetChild (16).gameObject.SetActive (true);
            break;
		case 46:
			block.GetChild (6).GetChild (17).gameObject.SetActive (true);
            break;
		case 47:
			block.GetChild (6).GetChild (18).gameObject.SetActive (true);
            break;
		case 48:
			block.GetChild (6).GetChild (19).gameObject.SetActive (true);
            break;
		case 49:
			block.GetChild (6).GetChild (20).gameObject.SetActive (true);
            break;
		case 50:
			block.GetChild (6).GetChild (21).gameObject.SetActive (true);
            break;
		case 51:
			block.GetChild (6).GetChild (22).gameObject.SetActive (true);
            break;
		case 52:
			block.GetChild (6).GetChild (23).gameObject.SetActive (true);
            break;
		case 53:
			block.GetChild (6).GetChild (24).gameObject.SetActive (true);
            break;
		case 54:
			block.GetChild (6).GetChild (25).gameObject.SetActive (true);
            break;
		case 55:
			block.GetChild (6).GetChild (26).gameObject.SetActive (true);
            break;
		case 56:
			block.GetChild (6).GetChild (27).gameObject.SetActive (true);
            break;
		case 57:
			block.GetChild (6).GetChild (28).gameObject.SetActive (true);
            break;
		case 58:
			block.GetChild (6).GetChild (29).gameObject.SetActive (true);
            break;
		case 59:
			block.GetChild (6).GetChild (30).gameObject.SetActive (true);
            break;
		case 60:
			block.GetChild (6).GetChild (31).gameObject.SetActive (true);
            break;
		case 61:
			block.GetChild (6).GetChild (32).gameObject.SetActive (true);
            break;
		case 62:
			block.GetChild (6).GetChild (33).gameObject.SetActive (true);
            break;
		case 63:
			block.GetChild (6).GetChild (34).gameObject.SetActive (true);
            break;
		case 64:
			block.GetChild (6).GetChild (35).gameObject.SetActive (true);
            break;
		case 65:
			block.GetChild (6).GetChild (36).gameObject.SetActive (true);
            break;
		case 66:
			block.GetChild (6).GetChild (37).gameObject.SetActive (true);
            break;
		case 67:
			block.GetChild (6).GetChild (38).gameObject.SetActive (true);
            break;
		case 68:
			block.GetChild (6).GetChild (39).gameObject.SetActive (true);
            break;
		case 69:
			// Id 69 is child 40 (69 - 29). GetId gives 69 to Center_NE_Dignl_NE_W, and CheckIsRoad
			// tests key 69 against "LU_R" and "R_LU".
			block.GetChild (6).GetChild (40).gameObject.SetActive (true);
            break;
		case 70:
			block.GetChild (6).GetChild (41).gameObject.SetActive (true);
            break;
		case 71:
			block.GetChild (6).GetChild (42).gameObject.SetActive (true);
            break;
		case 72:
			block.GetChild (6).GetChild (43).gameObject.SetActive (true);
            break;
		case 73:
			block.GetChild (6).GetChild (44).gameObject.SetActive (true);
            break;
		case 74:
			block.GetChild (6).GetChild (45).gameObject.SetActive (true);
            break;
		case 75:
			block.GetChild (6).GetChild (46).gameObject.SetActive (true);
            break;
		case 76:
			block.GetChild (6).GetChild (47).gameObject.SetActive (true);
            break;
		case 77:
			block.GetChild (6).GetChild (48).gameObject.SetActive (true);
            break;
		case 78:
			block.GetChild (6).GetChild (49).gameObject.SetActive (true);
            break;
		case 79:
			block.GetChild (6).GetChild (50).gameObject.SetActive (true);
            break;
		case 80:
			block.GetChild (6).GetChild (51).gameObject.SetActive (true);
            break;
		case 81:
			block.GetChild (6).GetChild (52).gameObject.SetActive (true);
            break;
		case 82:
			block.GetChild (6).GetChild (53).gameObject.SetActive (true);
            break;
		case 83:
			block.GetChild (6).GetChild (54).gameObject.SetActive (true);
            break;
		case 84:
			block.GetChild (6).GetChild (55).gameObject.SetActive (true);
            break;
		case 85:
			block.GetChild (6).GetChild (56).gameObject.SetActive (true);
            break;
		case 86:
			block.GetChild (6).GetChild (57).gameObject.SetActive (true);
            break;
		case 87:
			block.GetChild (6).GetChild (58).gameObject.SetActive (true);
            break;
		case 88:
			block.GetChild (6).GetChild (59).gameObject.SetActive (true);
            break;
		case 89:
			block.GetChild (6).GetChild (60).gameObject.SetActive (true);
            break;
		case 90:
			block.GetChild (6).GetChild (61).gameObject.SetActive (true);
            break;
		case 91:
			block.GetChild (6).GetChild (62).gameObject.SetActive (true);
            break;
		case 92:
			block.GetChild (6).GetChild (63).gameObject.SetActive (true);
            break;
		case 93:
			block.GetChild (6).GetChild (64).gameObject.SetActive (true);
            break;
		case 94:
			block.GetChild (6).GetChild (65).gameObject.SetActive (true);
            break;
		case 95:
			block.GetChild (6).GetChild (66).gameObject.SetActive (true);
            break;
		case 96:
			block.GetChild (6).GetChild (67).gameObject.SetActive (true);
            break;
		case 97:
			block.GetChild (6).GetChild (68).gameObject.SetActive (true);
            break;
		case 98:
			// 98 - 29 = 69, the highest child index this method touches. Any group 6 id needs
			// block to have at least seven group children.
			block.GetChild (6).GetChild (69).gameObject.SetActive (true);
            break;
        }

    }
    /// <summary>
    /// Decides whether a path block counts as road from its Key3D and its travel direction. Each
    /// check pairs one key with a direction and its reverse, such as "L_R" and "R_L"; when both the
    /// key and one of the two directions match, the block is not road. Checks only set false and
    /// never restore true, so their order does not matter and any single match decides the result.
    /// A key that no check covers returns true.
    /// </summary>
    bool CheckIsRoad(RoadBlock tempRB)
    {
        // Starts as road, and the checks below can only overturn that.
        bool isRoad = true;
        // The first key comes from the Ingame.NODE_TYPE enum instead of a literal. The later
        // checks compare Key3D against numbers from 30 to 98, which are ids produced by GetId.
        if (tempRB.GetKey3D() == (int)Ingame.NODE_TYPE.RIGHT_TO_LEFT_BRDIGE)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        // Example: a block with Key3D 30 and direction "RU_LD" is not road, while the same key
        // with "L_R" stays road.
        if (tempRB.GetKey3D() == 30)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        // Key 31 rejects only "L_R" and "R_L". A block with key 31 and direction "U_D" is still
        // road.
        if (tempRB.GetKey3D() == 31)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 32)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 33)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 34)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 35)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 36)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 37)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 38)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 39)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 40)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 41)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 42)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 43)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 44)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 45)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 46)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 47)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 48)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 49)
        {
            if (tempRB.GetDirection() == "L_R" || tempRB.GetDirection() == "R_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 50)
        {
            if (tempRB.GetDirection() == "U_D" || tempRB.GetDirection() == "D_U")
            {
                isRoad = false;
            }
        }

        // From key 51 on, some pairs join a two-letter token with a one-letter one, such as
        // "LD_U". The comparison is exact, ordinal and case-sensitive, so a direction in another
        // case or with extra spaces does not match.
        if (tempRB.GetKey3D() == 51)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 52)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 53)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 54)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 55)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 56)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 57)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 58)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 59)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 60)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 61)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 62)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 63)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 64)
        {
            if (tempRB.GetDirection() == "D_RU" || tempRB.GetDirection() == "RU_D")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 65)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 66)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 67)
        {
            if (tempRB.GetDirection() == "L_RD" || tempRB.GetDirection() == "RD_L")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 68)
        {
            if (tempRB.GetDirection() == "LD_U" || tempRB.GetDirection() == "U_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 69)
        {
            if (tempRB.GetDirection() == "LU_R" || tempRB.GetDirection() == "R_LU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 70)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 71)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 72)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 73)
        {
            if (tempRB.GetDirection() == "LU_RD" || tempRB.GetDirection() == "RD_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 74)
        {
            if (tempRB.GetDirection() == "LD_RU" || tempRB.GetDirection() == "RU_LD")
            {
                isRoad = false;
            }
        }

        // Keys 75 to 94 use pairs whose two tokens share a letter, such as "LD_RD". Several keys
        // reject the same pair: 75, 79, 80, 87 and 88 all reject "LD_RD" and "RD_LD".
        if (tempRB.GetKey3D() == 75)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 76)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 77)
        {
            if (tempRB.GetDirection() == "LU_LD" || tempRB.GetDirection() == "LD_LU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 78)
        {
            if (tempRB.GetDirection() == "RU_RD" || tempRB.GetDirection() == "RD_RU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 79)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 80)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 81)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 82)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 83)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 84)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 85)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 86)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 87)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 88)
        {
            if (tempRB.GetDirection() == "LD_RD" || tempRB.GetDirection() == "RD_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 89)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 90)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 91)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 92)
        {
            if (tempRB.GetDirection() == "LU_RU" || tempRB.GetDirection() == "RU_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 93)
        {
            if (tempRB.GetDirection() == "LD_LU" || tempRB.GetDirection() == "LU_LD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 94)
        {
            if (tempRB.GetDirection() == "RD_RU" || tempRB.GetDirection() == "RU_RD")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 95)
        {
            if (tempRB.GetDirection() == "U_RD" || tempRB.GetDirection() == "RD_U")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 96)
        {
            if (tempRB.GetDirection() == "L_RU" || tempRB.GetDirection() == "RU_L")
            {
                isRoad = false;
            }
        }

        if (tempRB.GetKey3D() == 97)
        {
            if (tempRB.GetDirection() == "LU_D" || tempRB.GetDirection() == "D_LU")
            {
                isRoad = false;
            }
        }
        if (tempRB.GetKey3D() == 98)
        {
            if (tempRB.GetDirection() == "LD_R" || tempRB.GetDirection() == "R_LD")
            {
                isRoad = false;
            }
        }

        // True only when no check matched both the key and the direction.
        return isRoad;
    }
	/// <summary>
	/// Turns a road's Roads_Manager flags into one id from 1 to 98, the numbering that SpriteLogic
	/// and CheckIsRoad also use. It tests every flag in increasing id order and assigns on each
	/// match, so the last matching test wins. Example: with Straight_E_W and Straight_N_S both
	/// true, the result is 2. A road with no flag set gives 0.
	/// </summary>
	private int GetId(Transform tempRoadBlock) {
		// 0 is the result when no flag matches, and SpriteLogic has no case for it.
		int id = 0;
		// SpriteLogic draws ids 1 and 2 from group 0, 3 and 4 from group 2, and 5 to 8 from group
		// 1. Every test here reads the same Roads_Manager through a separate GetComponent call.
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Straight_E_W)
			id = 1;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Straight_N_S)
			id = 2;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Diagonal_SE_NW)
			id = 3;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Diagonal_SW_NE)
			id = 4;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveCenter_North_West)
			id = 5;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveCenter_North_East)
			id = 6;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveCenter_Weast_South)
			id = 7;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveCenter_East_South)
			id = 8;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_E_Dignl_NE)
			id = 9;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_E_Dignl_SE)
			id = 10;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_Dignl_NW)
			id = 11;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_Dignl_NE)
			id = 12;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_Dignl_SW)
			id = 13;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_Dignl_SE)
			id = 14;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_W_Dignl_NW)
			id = 15;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_W_Dignl_SW)
			id = 16;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalAndCenetr_West_SouthEast)
			id = 17;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalCenter_West_NorthEast)
			id = 18;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalCenter_North_SouthEast)
			id = 19;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalAndCenetr_North_SouthWest)
			id = 20;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalAndCenetr_South_NorthEast)
			id = 21;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalCenter_South_Northwest)
			id = 22;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalCenter_East_Southwest)
			id = 23;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().DiagnalAndCenetr_east_NorthWest)
			id = 24;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveDiagnol_South_East_West)
			id = 25;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveDiagnol_East_North_South)
			id = 26;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveDiagnol_West_North_South)
			id = 27;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().CurveDiagnol_North_East_West)
			id = 28;

		// From id 29 up, SpriteLogic draws every id from group 6, and from id 30 up CheckIsRoad
		// has a check for each key.
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Straight_N_E_W_S)
			id = 29;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Diagonal_N_E_W_S)
			id = 30;

		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_EW_Dignl_NE_SW)
			id = 31;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NS_Dignl_NW_SE)
			id = 32;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_E_Dignl_NW_NE_SW)
			id = 33;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_Dignl_NW_SW_SE)
			id = 34;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_W_Dignl_NE_SE_SW)
			id = 35;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_Dignl_NW_NE_SE)
			id = 36;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NEW_Dignl_SW)
			id = 37;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NWS_Dignl_SE)
			id = 38;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_WES_Dignl_NE)
			id = 39;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NES_Dignl_NW)
			id = 40;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_EW_Dignl_NW_SE)
			id = 41;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NS_Dignl_NE_SW)
			id = 42;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_E_Dignl_NW_SW_SE)
			id = 43;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_Dignl_NE_SW_SE)
			id = 44;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_W_Dignl_NE_NW_SE)
			id = 45;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_Dignl_NW_NE_SW)
			id = 46;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NEW_Dignl_SE)
			id = 47;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NWS_Dignl_NE)
			id = 48;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_WES_Dignl_NW)
			id = 49;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_NES_Dignl_SW)
			id = 50;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_E_Dignl_NW_SW)
			id = 51;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_E_Dignl_NW_NE)
			id = 52;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_W_Dignl_SE_NE)
			id = 53;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_W_Dignl_SE_SW)
			id = 54;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_W_Dignl_NE_SE)
			id = 55;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_W_Dignl_NE_NW)
			id = 56;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_N_E_Dignl_SW_SE)
			id = 57;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Strt_S_E_Dignl_SW_NW)
			id = 58;
		// Ids 59 to 62 follow the same pattern. Example: CheckIsRoad tests id 59 against "U_RD"
		// and "RD_U", and SpriteLogic draws it as child 30 of group 6.
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Dgnl_NE_W_Dignl_SW_N)
			id = 59;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Dgnl_NW_S_Dignl_SE_W)
			id = 60;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Dgnl_NW_E_Dignl_SE_N)
			id = 61;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Dgnl_SW_E_Dignl_NE_S)
			id = 62;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_EN_Dignl_NE_S)
			id = 63;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_Dignl_NW_S)
			id = 64;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_Dignl_SE_W)
			id = 65;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SW_Dignl_SW_N)
			id = 66;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SW_Dignl_SW_E)
			id = 67;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_Dignl_SE_N)
			id = 68;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_Dignl_NE_W)
			id = 69;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_Dignl_NW_E)
			id = 70;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_Dignl_SE_NW)
			id = 71;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SW_Dignl_SW_NE)
			id = 72;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_Dignl_SW_NE)
			id = 73;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_Dignl_SE_NW)
			id = 74;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_SW_Strt_N_S)
			id = 75;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_NW_Strt_N_S)
			id = 76;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_SE_Strt_E_W)
			id = 77;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_SW_Strt_E_W)
			id = 78;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_SW_Dignl_NW_S)
			id = 79;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_SW_Dignl_NE_S)
			id = 80;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_SE_Dignl_NW_E)
			id = 81;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_SW_Dignl_NE_W)
			id = 82;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_NW_Dignl_SE_N)
			id = 83;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_NW_Dignl_SW_N)
			id = 84;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_SE_Dignl_SW_E)
			id = 85;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_SW_Dignl_SE_W)
			id = 86;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_SW_Center_S_W)
			id = 87;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_SE_SW_Center_S_E)
			id = 88;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_SE_Center_N_E)
			id = 89;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_SW_Center_N_W)
			id = 90;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_NW_Center_N_W)
			id = 91;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_NW_Center_N_E)
			id = 92;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NE_SE_Center_S_E)
			id = 93;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_NW_SW_Center_S_W)
			id = 94;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_N_SW_Center_S_NW)
			id = 95;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_E_NW_Center_W_EN)
			id = 96;
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_S_EN_Center_N_SE)
			id = 97;
		// 98 is the highest id. It matches the last case in SpriteLogic and the last key in
		// CheckIsRoad.
		if (tempRoadBlock.GetComponent<Roads_Manager> ().Center_W_ES_Center_E_SW)
			id = 98;

		// A result of 0 reaches Id_List and the sprite id lists unchanged, stored there as 0 and
		// "0".
		return id;
	}
	#endregion

	#region ResetScene
	/// <summary>
	/// Clears every node in NodeList back to an empty layout. For each node it resets the
	/// HurdleInfo, disables the BoxCollider on child 7, and for each piece sets the flag false and
	/// deactivates the matching G_ object. Only the four groups of five collected in Start are
	/// cleared, so roads under a fifth child, which FatchID and ActiveRoadBlock visit, are not
	/// touched. Sprites turned on by SpriteLogic are cleared only where they are the same objects
	/// as the G_ references.
	/// </summary>
	public void Remove_AllNodeSprites()
    {
        // NodeList is empty until Start has run; in that case the loop body never executes and
        // nothing is reset.
        for (int j = 0; j < NodeList.Count; j++)
        {
			// Reset runs first for each node, before its collider and pieces are cleared.
			NodeList[j].GetComponent<HurdleInfo>().ResetInfo();
			// Each node needs at least eight children. Child 7 is separate from groups 0 to 6,
			// which SpriteLogic uses for sprites.
			NodeList[j].transform.GetChild(7).GetComponent<BoxCollider>().enabled = false;
			// Each flag and its object are cleared together. Clearing only the object would leave
			// GetId reporting the old id, and clearing only the flag would let the next
			// Active_GridFlags pass set it again from the still-active object.
			NodeList[j].GetComponent<Roads_Manager>().Straight_E_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Straight_E_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Straight_N_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Straight_N_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveCenter_East_South = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveCenter_East_South.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveCenter_North_East = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveCenter_North_East.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveCenter_North_West = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveCenter_North_West.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveCenter_Weast_South = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveCenter_Weast_South.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Diagonal_SE_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Diagonal_SE_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Diagonal_SW_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Diagonal_SW_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalAndCenetr_east_NorthWest = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalAndCenetr_North_SouthWest = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalAndCenetr_North_SouthWest.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalAndCenetr_South_NorthEast = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalAndCenetr_South_NorthEast.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalCenter_East_Southwest = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalCenter_East_Southwest.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalCenter_West_NorthEast = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalCenter_West_NorthEast.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalCenter_North_SouthEast = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalCenter_North_SouthEast.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalCenter_South_Northwest = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalCenter_South_Northwest.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().DiagnalAndCenetr_West_SouthEast = false;
			NodeList[j].GetComponent<Roads_Manager>().G_DiagnalAndCenetr_West_SouthEast.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_E_Dignl_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_E_Dignl_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_E_Dignl_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_E_Dignl_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_Dignl_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_Dignl_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_Dignl_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_Dignl_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_Dignl_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_Dignl_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_Dignl_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_Dignl_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_W_Dignl_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_W_Dignl_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_W_Dignl_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_W_Dignl_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveDiagnol_South_East_West = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveDiagnol_South_East_West.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveDiagnol_East_North_South = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveDiagnol_East_North_South.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveDiagnol_West_North_South = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveDiagnol_West_North_South.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().CurveDiagnol_North_East_West = false;
			NodeList[j].GetComponent<Roads_Manager>().G_CurveDiagnol_North_East_West.SetActive(false);

			// These two pairs are ids 29 and 30 in GetId, the first pieces of group 6.
			NodeList[j].GetComponent<Roads_Manager>().Straight_N_E_W_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Straight_N_E_W_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Diagonal_N_E_W_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Diagonal_N_E_W_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_EW_Dignl_NE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_EW_Dignl_NE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NS_Dignl_NW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NS_Dignl_NW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_E_Dignl_NW_NE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_E_Dignl_NW_NE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_Dignl_NW_SW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_Dignl_NW_SW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_W_Dignl_NE_SE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_W_Dignl_NE_SE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_Dignl_NW_NE_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_Dignl_NW_NE_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NEW_Dignl_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NEW_Dignl_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NWS_Dignl_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NWS_Dignl_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_WES_Dignl_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_WES_Dignl_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NES_Dignl_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NES_Dignl_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_EW_Dignl_NW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_EW_Dignl_NW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NS_Dignl_NE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NS_Dignl_NE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_E_Dignl_NW_SW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_E_Dignl_NW_SW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_Dignl_NE_SW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_Dignl_NE_SW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_W_Dignl_NE_NW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_W_Dignl_NE_NW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_Dignl_NW_NE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_Dignl_NW_NE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NEW_Dignl_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NEW_Dignl_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NWS_Dignl_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NWS_Dignl_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_WES_Dignl_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_WES_Dignl_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_NES_Dignl_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_NES_Dignl_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_E_Dignl_NW_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_E_Dignl_NW_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_E_Dignl_NW_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_E_Dignl_NW_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_W_Dignl_SE_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_W_Dignl_SE_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_W_Dignl_SE_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_W_Dignl_SE_SW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_W_Dignl_NE_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_W_Dignl_NE_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_W_Dignl_NE_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_W_Dignl_NE_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_N_E_Dignl_SW_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_N_E_Dignl_SW_SE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Strt_S_E_Dignl_SW_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Strt_S_E_Dignl_SW_NW.SetActive(false);

			// These four pairs are ids 59 to 62 in GetId.
			NodeList[j].GetComponent<Roads_Manager>().Dgnl_NE_W_Dignl_SW_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Dgnl_NE_W_Dignl_SW_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Dgnl_NW_S_Dignl_SE_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Dgnl_NW_S_Dignl_SE_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Dgnl_NW_E_Dignl_SE_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Dgnl_NW_E_Dignl_SE_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Dgnl_SW_E_Dignl_NE_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Dgnl_SW_E_Dignl_NE_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_EN_Dignl_NE_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_EN_Dignl_NE_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_Dignl_NW_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_Dignl_NW_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_Dignl_SE_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SW_Dignl_SW_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SW_Dignl_SW_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_Dignl_SE_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_Dignl_NE_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_Dignl_NE_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_Dignl_NW_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_Dignl_NW_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_Dignl_SE_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_Dignl_SE_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SW_Dignl_SW_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SW_Dignl_SW_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_Dignl_SW_NE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_Dignl_SW_NE.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_Dignl_SE_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_Dignl_SE_NW.SetActive(false);

			// These four pairs are ids 75 to 78, and CheckIsRoad has checks for each of these
			// keys.
			NodeList[j].GetComponent<Roads_Manager>().Center_SE_SW_Strt_N_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_SW_Strt_N_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_NW_Strt_N_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_NW_Strt_N_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_SE_Strt_E_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_SE_Strt_E_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_SW_Strt_E_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_SW_Strt_E_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_SW_Dignl_NW_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_SW_Dignl_NW_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_SW_Dignl_NE_S = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_SW_Dignl_NE_S.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_SE_Dignl_NW_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_SE_Dignl_NW_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_SW_Dignl_NE_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_SW_Dignl_NE_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_NW_Dignl_SE_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_NW_Dignl_SE_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_NW_Dignl_SW_N = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_NW_Dignl_SW_N.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_SE_Dignl_SW_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_SE_Dignl_SW_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_SW_Dignl_SE_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_SW_Dignl_SE_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_SW_Center_S_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_SW_Center_S_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_SE_SW_Center_S_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_SE_SW_Center_S_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_SE_Center_N_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_SE_Center_N_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_SW_Center_N_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_SW_Center_N_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_NW_Center_N_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_NW_Center_N_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_NW_Center_N_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_NW_Center_N_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NE_SE_Center_S_E = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NE_SE_Center_S_E.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_NW_SW_Center_S_W = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_NW_SW_Center_S_W.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_N_SW_Center_S_NW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_N_SW_Center_S_NW.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_E_NW_Center_W_EN = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_E_NW_Center_W_EN.SetActive(false);

			NodeList[j].GetComponent<Roads_Manager>().Center_S_EN_Center_N_SE = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_S_EN_Center_N_SE.SetActive(false);

			// Last pair, id 98. After this line every flag on the node is false, so GetId would
			// return 0 for it until Active_GridFlags runs again.
			NodeList[j].GetComponent<Roads_Manager>().Center_W_ES_Center_E_SW = false;
			NodeList[j].GetComponent<Roads_Manager>().G_Center_W_ES_Center_E_SW.SetActive(false);
		

        }
    }
    #endregion
}
