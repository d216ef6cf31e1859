/*
 * Builds the race track when the scene starts, working from a 4 by 5 grid layout in
 * Constant.Id_List. InitPath places one road-block prefab per non-zero cell, enables that arena's
 * mesh variant and material, names each block "ROAD_n" and parents it here. SetNavigation then
 * walks Constant.ROAD_LIST in order, spawning hurdles and mystery boxes, recording an
 * ArrowNavigation per block, colouring its arrow and pushing its lane waypoints into three RCC
 * waypoint containers. The per-lane counters, tempRoadList and ObstacleList carry state across
 * blocks, and ArrowShowHide and StopHurdle use it later. CarManager.InitCars runs last, once every
 * block and waypoint exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class PathCreater : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it refers to the most recently started PathCreater.
    /// </summary>
    public static PathCreater instamce;
    /// <summary>
    /// Indexed by the block type read from Constant.Id_List. Type 0 marks an empty cell, so entry 0
    /// is never instantiated.
    /// </summary>
    public GameObject[] roadPrefab; 
    /// <summary>
    /// roadMaterial is indexed by Constant.ARENA (0 to 4). roadNavigationMaterial holds two entries
    /// per arena, picked by MaterialIndexLogic, so it needs at least 10 entries.
    /// </summary>
    public Material[] roadMaterial,roadNavigationMaterial, startLapMaterial;
    /// <summary>
    /// Each hurdle id owns three consecutive entries, one per upgrade level, as computed in
    /// GetHurdle.
    /// </summary>
    public GameObject[]hurdleOnRoad, hurdleOffRoad;
    public GameObject prefabMysteryBox;
    /// <summary>
    /// This is a shared material asset, so swapping its main texture in SetPillerTexture changes
    /// every renderer that uses it.
    /// </summary>
    public Material tempPiller;
    public Texture[] tempTexturePiller;
    /// <summary>
    /// Running waypoint numbers for the left, centre and right lanes. They keep counting across
    /// blocks, so waypoint names stay unique and in track order along the whole circuit.
    /// </summary>
    private int indexLeft, indexCentarl, indexRight;
    /// <summary>
    /// Holds ArrowNavigation entries in the same order as Constant.ROAD_LIST. ArrowShowHide treats
    /// that order as a loop to find the previous and next block.
    /// </summary>
    public ArrayList tempRoadList;
    /// <summary>
    /// Collects every spawned hurdle and mystery box so StopHurdle can deactivate them all
    /// together.
    /// </summary>
    public List<GameObject> ObstacleList = new List<GameObject>();
    /// <summary>
    /// Slot 0 receives left-lane points, slot 1 centre-lane points and slot 2 right-lane points,
    /// matching the index passed by FineWayPoint to AddWayPoint.
    /// </summary>
    public RCC_AIWaypointsContainer[] wayPointRCC;
    /// <summary>
    /// The list must be created before InitPath, because InitPath reaches SetNavigation, which adds
    /// to it.
    /// </summary>
    void Start()
    {
        instamce = this;
        SetPillerTexture();
        tempRoadList = new ArrayList();
        InitPath();
    }

    /// <summary>
    /// Cell number pathIndex equals i*5+j. Each cell sits at x = -410 + 197.6*j, z = -190 +
    /// 197.6*i, y = 7. For example, i=1, j=2 gives ROAD_7 at (-14.8, 7, 7.6).
    /// </summary>
    void InitPath()
    {
        int pathIndex = 0;
        float horizontal = -410,vertical = -190;
      
        // Race-wide static state is reset before any waypoint is registered, because
        // AddTriggerPoint appends to WAY_POINT_COLLIDER_LIST during this build.
        Constant.RACE_OVER = false;

        Constant.TOTAL_DISTANCE = 0;
        Constant.WAY_POINT_COLLIDER_LIST = new ArrayList();
        GameObject tempRoadObj = null;
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                // Constant.Id_List must hold at least 20 entries, one per cell, in row-major
                // order.
                int roadBlockType = Constant.Id_List[pathIndex];
                if (roadBlockType != 0) //Means skipe Road block
                {
                    tempRoadObj =  Instantiate(roadPrefab[roadBlockType],
                      new Vector3( horizontal, 7f, vertical),
                      roadPrefab[roadBlockType].transform.rotation);
                    tempRoadObj.GetComponent<SetWayPointLayer>().Init();
                    // Child index ARENA is the arena's mesh variant: its renderer and collider are
                    // switched on. Child 6's renderer is also enabled in every arena except 3. An
                    // ARENA value outside 0 to 4 enables nothing and applies no road material.
                    switch (Constant.ARENA)
                    {
                        case 0:
                            tempRoadObj.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
                            tempRoadObj.transform.GetChild(0).GetComponent<MeshCollider>().enabled = true;
                            tempRoadObj.transform.GetChild(6).GetComponent<MeshRenderer>().enabled = true;
                            SetRoadMaterial(tempRoadObj.transform, roadMaterial[0]);
                            break;
                        case 1:
                            tempRoadObj.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
                            tempRoadObj.transform.GetChild(1).GetComponent<MeshCollider>().enabled = true;
                            tempRoadObj.transform.GetChild(6).GetComponent<MeshRenderer>().enabled = true;
                            SetRoadMaterial(tempRoadObj.transform, roadMaterial[1]);
                            break;
                        case 2:
                            tempRoadObj.transform.GetChild(2).GetComponent<MeshRenderer>().enabled = true;
                            tempRoadObj.transform.GetChild(2).GetComponent<MeshCollider>().enabled = true;
                            tempRoadObj.transform.GetChild(6).GetComponent<MeshRenderer>().enabled = true;
                            SetRoadMaterial(tempRoadObj.transform, roadMaterial[2]);
                            break;
                        case 3:
                            tempRoadObj.transform.GetChild(3).GetComponent<MeshRenderer>().enabled = true;
                            tempRoadObj.transform.GetChild(3).GetComponent<MeshCollider>().enabled = true;
                            SetRoadMaterial(tempRoadObj.transform, roadMaterial[3]);
                            break;
                        case 4:
                            tempRoadObj.transform.GetChild(4).GetComponent<MeshRenderer>().enabled = true;
                            tempRoadObj.transform.GetChild(4).GetComponent<MeshCollider>().enabled = true;
                            tempRoadObj.transform.GetChild(6).GetComponent<MeshRenderer>().enabled = true;
                            SetRoadMaterial(tempRoadObj.transform, roadMaterial[4]);
                            break;
                    }
                    // SetNavigation and FindStartNode find blocks by this exact name.
                    // Transform.Find only looks at direct children, so the parenting on the next
                    // line is required for those lookups.
                    tempRoadObj.name = "ROAD_" + pathIndex;
                    tempRoadObj.transform.parent = transform;
                }
                    // The position advances even for skipped cells, so every block stays on its
                    // grid slot.
                    horizontal += (197.6f);
                pathIndex++;
            }
            vertical += (197.6f);
            // Starts the next row at the first column.
            horizontal = -410f;
        }

        // Must come after the loop, because SetNavigation looks up the "ROAD_n" children created
        // above. If StartingNodeID names an empty cell, FindStartNode finds no child and the call
        // throws.
        SetNavigation();
        CarManager.instance.InitCars(FindStartNode("ROAD_"+Constant.StartingNodeID));
    }

    /// <summary>
    /// Arena 1 uses the first pillar texture; every other arena uses the second.
    /// </summary>
    void SetPillerTexture()
    {
        if (Constant.ARENA==1)
        {
            tempPiller.mainTexture = tempTexturePiller[0];
        }
        else
        {
            tempPiller.mainTexture = tempTexturePiller[1];
        }
    }

    /// <summary>
    /// Only direct children named "Road" or "Bridge" are touched. Every material slot is replaced
    /// by the one material. Renderer.materials hands back an array, so the edited array has to be
    /// assigned back for the change to apply.
    /// </summary>
    void SetRoadMaterial(Transform tempRoad, Material tempMaterial)
    {
        foreach (Transform child in tempRoad)
        {
            if (child.name.Equals("Road") || child.name.Equals("Bridge"))
            {
                Material[] allMaterial = child.GetComponent<MeshRenderer>().materials;
                for (int i = 0; i < allMaterial.Length; i++)
                {
                    allMaterial[i] = tempMaterial;
                }
                child.GetComponent<MeshRenderer>().materials = allMaterial;
            }
        }
    }

    /// <summary>
    /// A key greater than 0 means the block carries a hurdle at that spawn point. The "YES" tag
    /// marks a spawn point as used, so a block visited again does not get a second hurdle. Both
    /// marker objects are hidden at the end, whether or not anything spawned.
    /// </summary>
    void CreateHurdle(GameObject tempRoad, RoadBlock tempRoadBlock)
    {
        int OnRoadKey = tempRoadBlock.GetOnRoadHurdleKey();
        int OffRoadKey = tempRoadBlock.GetOffRoadHurdleKey();
        GameObject tempHurdle = null;
        Transform OnSpawChild = null;
        Transform OffSpawChild = null;
        OnSpawChild = tempRoad.transform.Find("GameObject_O");
        OffSpawChild = tempRoad.transform.Find("GameObject_F");
        if (OnRoadKey > 0 && !OnSpawChild.tag.Equals("YES"))
        {
            // The player's saved level for this hurdle id chooses which of its three prefab
            // variants GetHurdle returns.
            int CurrentOnLevel = UserRecord.GetOnRoadHurdleCurrent(OnRoadKey);
            tempHurdle= Instantiate(GetHurdle(OnRoadKey, CurrentOnLevel, true),
               OnSpawChild.position, Quaternion.identity);
            RotateHurdle(tempRoadBlock.GetOnRoadHurdleRotation(), tempHurdle);
            OnSpawChild.tag = "YES";
            ObstacleList.Add(tempHurdle);
        }

        if (OffRoadKey > 0 && !OffSpawChild.tag.Equals("YES"))
        {
            int CurrentOffLevel = UserRecord.GetOffRoadHurdleCurrent(OffRoadKey);
            tempHurdle= Instantiate(GetHurdle(OffRoadKey, CurrentOffLevel, false),
              OffSpawChild.position, Quaternion.identity);
            RotateHurdle(tempRoadBlock.GetOffRoadHurdleRotation(), tempHurdle);
            OffSpawChild.tag = "YES";
            ObstacleList.Add(tempHurdle);
        }

        // The spawn markers only give a position, so they are hidden even when their key was 0.
        OnSpawChild.gameObject.SetActive(false);
        OffSpawChild.gameObject.SetActive(false);
    }

    /// <summary>
    /// Keys 0 to 3 map to yaw 0, 90, 45 and -45 degrees. Any other key keeps the identity rotation
    /// given at Instantiate. The hurdle is renamed after its key in every case.
    /// </summary>
    void RotateHurdle(int key, GameObject hurdle)
    {
        switch (key)
        {
            case 0:
                hurdle.transform.rotation = Quaternion.Euler(0, 0, 0);
                break;
            case 1:
                hurdle.transform.rotation = Quaternion.Euler(0, 90, 0);
                break;
            case 2:
                hurdle.transform.rotation = Quaternion.Euler(0, 45, 0);
                break;
            case 3:
                hurdle.transform.rotation = Quaternion.Euler(0, -45, 0);
                break;
        }

        hurdle.name = "Hurdle_" + key;
    }

    /// <summary>
    /// Runs once per entry of Constant.ROAD_LIST, in list order. That order fixes tempRoadList, the
    /// waypoint numbering and which block first sets CarManager's stateClockWise. Waypoints are
    /// created only through SetArrowNavigationMaterial, which calls MaterialLogic, which calls
    /// FineWayPoint. A block whose start or end direction is "NO" therefore contributes no
    /// waypoints.
    /// </summary>
    public void SetNavigation()
    {
        ArrowNavigation tempNavigation = null;
        string strPre = string.Empty;
        string strNext = string.Empty;
        bool isBridge = false;
        bool isRoad = false;
        Transform arrow = null;
        RoadBlock tempRoadBlock = null;
        GameObject tempRoad = null;
        for (int i = 0; i < Constant.ROAD_LIST.Count; i++)
        {
            strPre = "NO";
            strNext = "NO";
            isBridge = false;
            isRoad = false;

            tempRoadBlock = (RoadBlock)Constant.ROAD_LIST[i];
            // Throws if ROAD_LIST names an ID whose grid cell was left empty, because no such
            // child exists.
            tempRoad = transform.Find("ROAD_" + tempRoadBlock.GetID()).gameObject;
            CreateHurdle(tempRoad, tempRoadBlock);
            CreateMysteryBox(tempRoad);
            if (tempRoadBlock.GetIsRoad())
            {
                isBridge = false;
                isRoad = true;
                foreach (Transform child in tempRoad.transform)
                {
                    if (child.name.Equals("Road"))
                    {
                        arrow = child.GetChild(0);
                    }
                }
                // The direction string is split at '_' into entry and exit: "D_U" gives "D" then
                // "U". A string with no underscore makes index 1 throw.
                tempNavigation = new ArrowNavigation(tempRoad.transform,
                    tempRoadBlock.GetDirection().Split('_')[0], tempRoadBlock.GetDirection().Split('_')[1]
                    , arrow, null, isRoad, isBridge
                    );
                // Road blocks are labelled "DOWN" and bridge blocks "UP". This matches the tags
                // SetWayPointTag puts on their waypoints, which callers later pass to
                // ArrowShowHide as wpTag.
                tempNavigation.SetUpDown("DOWN");
                tempRoadList.Add(tempNavigation);
            }
            else
            {
                isBridge = true;
                isRoad = false;
                foreach (Transform child in tempRoad.transform)
                {
                    if (child.name.Equals("Bridge"))
                    {
                        arrow = child.GetChild(0);
                    }
                }
                tempNavigation = new ArrowNavigation(tempRoad.transform,
                    tempRoadBlock.GetDirection().Split('_')[0], tempRoadBlock.GetDirection().Split('_')[1]
                    , null, arrow, isRoad, isBridge
                    );
                tempNavigation.SetUpDown("UP");
                tempRoadList.Add(tempNavigation);
            }

            strPre = tempNavigation.GetRoadStartDir();
            strNext = tempNavigation.GetRoadEndDir();

            // Arrow colouring and waypoint generation are both skipped when either end reports
            // "NO".
            if ((!strPre.Equals("NO")) && (!strNext.Equals("NO")))
            {
                if (tempNavigation.GetIsRoad())
                {
                    SetArrowNavigationMaterial(strPre, strNext,
                tempNavigation.GetRoadArrow(), isBridge, tempNavigation.GetRoad());
                    tempNavigation.SaveNavigatiomArrowMesh(tempNavigation.GetRoadArrow());
                    // Adds the Arrow component only once per arrow object.
                    if (tempNavigation.GetRoadArrow().GetComponent<Arrow>() == null)
                    {
                        tempNavigation.GetRoadArrow().gameObject.AddComponent<Arrow>();
                    }
                }
                else
                {
                    SetArrowNavigationMaterial(strPre, strNext,
                  tempNavigation.GetBridgeArrow(), isBridge, tempNavigation.GetRoad());
                    tempNavigation.SaveNavigatiomArrowMesh(tempNavigation.GetBridgeArrow());
                    if (tempNavigation.GetBridgeArrow().GetComponent<Arrow>() == null)
                    {
                        tempNavigation.GetBridgeArrow().gameObject.AddComponent<Arrow>();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The start block gets no box. On every other block, the box spawns 0.2 units below the "box"
    /// child, keeps the prefab's own rotation and is tracked in ObstacleList.
    /// </summary>
    void CreateMysteryBox(GameObject tempRoad)
    {
        if (tempRoad.name.Equals("ROAD_"+Constant.StartingNodeID))
        {
            return; //Don't need to create Mystery box on Start block
        }
        Transform childTF = tempRoad.transform.Find("box");
        GameObject mysteryBox = Instantiate(prefabMysteryBox,
         new Vector3(childTF.position.x,childTF.position.y-0.2f,childTF.position.z), prefabMysteryBox.transform.rotation);
        ObstacleList.Add(mysteryBox);
    }
   
    /// <summary>
    /// The 28 listed entry/exit pairs select material variant 0 and waypoint direction key 0. Any
    /// other pair, such as "R" then "L", selects variant 1 and key 1, but only when arrow is not
    /// null. An unlisted pair with a null arrow sets nothing and adds no waypoints for the block.
    /// </summary>
    void SetArrowNavigationMaterial(string strPre, string strNext, Transform arrow, bool isBridge, Transform roadBlock)
    {
        if (strPre.Equals("L") && strNext.Equals("R"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("R") && strNext.Equals("D"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("L"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("U") && strNext.Equals("R"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("L") && strNext.Equals("U"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("U"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("RD") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("LU") && strNext.Equals("LD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("RU") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("LD") && strNext.Equals("RD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("LD") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("RD") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("L") && strNext.Equals("RD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("L") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("L") && strNext.Equals("LD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("L") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("R") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("R") && strNext.Equals("LD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("R") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("R") && strNext.Equals("RD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("U") && strNext.Equals("LD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("U") && strNext.Equals("RD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("U") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("U") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("RU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("LU"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("LD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (strPre.Equals("D") && strNext.Equals("RD"))
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(0, isBridge, roadBlock, strPre, strNext);
        }
        else if (arrow != null)
        {
            arrow.GetComponent<MeshRenderer>().material = MaterialLogic(1, isBridge, roadBlock, strPre, strNext);
        }
    }

    /// <summary>
    /// Besides returning the arrow material, this calls FineWayPoint, so choosing a material also
    /// lays down the block's waypoints. The bridge branch maps index 0 to 0 and any other value to
    /// 1; callers only pass 0 or 1, so both branches give the same result. stateClockWise is set
    /// only while it is still -1, so the first block processed decides it.
    /// </summary>
    Material MaterialLogic(int index, bool isBridge, Transform roadBlock, string entey, string exit)
    {
        Material material = null;
        int keepClockWise = 0;
        int matIndex = 0;
        if (isBridge)
        {
            if (index == 0)
            {
                matIndex = MaterialIndexLogic(0);
                material = roadNavigationMaterial[matIndex];
                keepClockWise = 0;
                FineWayPoint(0, isBridge, roadBlock, entey, exit);
            }
            else
            {
               matIndex = MaterialIndexLogic(1);
                material = roadNavigationMaterial[matIndex];
                keepClockWise = 1;
                FineWayPoint(1, isBridge, roadBlock, entey, exit);
            }
        }
        else
        {
            matIndex = MaterialIndexLogic(index);
            material = roadNavigationMaterial[matIndex];
            keepClockWise = index;
            FineWayPoint(index, isBridge, roadBlock, entey, exit);
        }
        if (CarManager.instance.stateClockWise==-1)
        {
            CarManager.instance.stateClockWise = keepClockWise;
        }
        return material;
    }

    /// <summary>
    /// Returns 2*ARENA for index 0 and 2*ARENA + 1 for any other index. For example, arena 2 with
    /// index 1 gives 5. An ARENA outside 0 to 4 falls through to 0.
    /// </summary>
    int MaterialIndexLogic(int index)
    {
        int tempIndex = 0;
        switch (Constant.ARENA)
        {
            case 0:
                if (index==0)
                {
                    tempIndex = 0;
                }
                else
                {
                    tempIndex = 1;
                }
                break;
            case 1:
                if (index == 0)
                {
                    tempIndex = 2;
                }
                else
                {
                    tempIndex = 3;
                }
                break;
            case 2:
                if (index == 0)
                {
                    tempIndex = 4;
                }
                else
                {
                    tempIndex = 5;
                }
                break;
            case 3:
                if (index == 0)
                {
                    tempIndex = 6;
                }
                else
                {
                    tempIndex = 7;
                }
                break;
            case 4:
                if (index == 0)
                {
                    tempIndex = 8;
                }
                else
                {
                    tempIndex = 9;
                }
                break;
        }
        return tempIndex;
    }
   
    /// <summary>
    /// Looks only among direct children. A missing name makes .gameObject throw.
    /// </summary>
    GameObject FindStartNode(string key)
    {
        return transform.Find(key).gameObject;
    }

    /// <summary>
    /// Finds the tempRoadList entry whose block name equals pName and whose up/down label equals
    /// wpTag; a later match overwrites an earlier one. If nothing matches, index stays 0. It hides
    /// every arrow, then shows the current one and the next one, wrapping at both ends. It always
    /// returns true.
    /// </summary>
    public bool ArrowShowHide(string pName, string wpTag)
    {
        ArrowNavigation tempRoadArrow_L = null;
        ArrowNavigation tempRoadArrow_R = null;
        ArrowNavigation tempArrow = null;
        int index = 0;
        for (int i = 0; i < tempRoadList.Count; i++)
        {
            tempArrow = (ArrowNavigation)tempRoadList[i];
            if (tempArrow.GetRoad().name.Equals(pName) && tempArrow.GetUpDown().Equals(wpTag))
            {
                index = i;
            }
            tempArrow.SetArrow(false);
        }


        // With 6 entries, index 0 gives previous 5 and next 1, and index 5 gives previous 4 and
        // next 0. The list needs at least two entries, or the index + 1 lookup goes out of range.
        if (index == 0)
        {
            tempArrow = (ArrowNavigation)tempRoadList[index];
            tempRoadArrow_L = (ArrowNavigation)tempRoadList[tempRoadList.Count - 1];
            tempRoadArrow_R = (ArrowNavigation)tempRoadList[index + 1];
        }
        else if (index == tempRoadList.Count - 1)
        {
            tempArrow = (ArrowNavigation)tempRoadList[index];
            tempRoadArrow_L = (ArrowNavigation)tempRoadList[index - 1];
            tempRoadArrow_R = (ArrowNavigation)tempRoadList[0];

        }
        else
        {
            tempArrow = (ArrowNavigation)tempRoadList[index];
            tempRoadArrow_L = (ArrowNavigation)tempRoadList[index - 1];
            tempRoadArrow_R = (ArrowNavigation)tempRoadList[index + 1];
        }

        tempArrow.SetArrow(true);
        // The previous arrow was already hidden by the loop above. Only the current and next
        // arrows end up visible.
        tempRoadArrow_L.SetArrow(false);
        tempRoadArrow_R.SetArrow(true);

        return true;
    }

    /// <summary>
    /// Picks the block's three lane containers by child name and feeds them to AddWayPoint as left,
    /// centre and right. The key decides which physical lane counts as "left". On a road, key 0
    /// puts WaypointsRight in the left slot. On a bridge, key 0 puts WaypointsLeftBridge there. Key
    /// 1 swaps each mapping.
    /// </summary>
    void FineWayPoint(int key, bool isBridge, Transform roadBlock,string entery, string exit)
    {
        Transform WaypointL = null;
        Transform WaypointC = null;
        Transform WaypointR = null;
        foreach (Transform child in roadBlock)
        {
            if (isBridge)
            {
                if (key != 0)
                {
                    if (child.name.Equals("WaypointsRightBridge"))
                    {
                        WaypointL = child;
                    }
                    if (child.name.Equals("WaypointsCenterBridge"))
                    {
                        WaypointC = child;
                    }
                    if (child.name.Equals("WaypointsLeftBridge"))
                    {
                        WaypointR = child;
                    }
                }
                else
                {
                    if (child.name.Equals("WaypointsLeftBridge"))
                    {
                        WaypointL = child;
                    }
                    if (child.name.Equals("WaypointsCenterBridge"))
                    {
                        WaypointC = child;
                    }
                    if (child.name.Equals("WaypointsRightBridge"))
                    {
                        WaypointR = child;
                    }
                }
            }
            else
            {
                if (key == 0)
                {
                    if (child.name.Equals("WaypointsRight"))
                    {
                        WaypointL = child;
                    }
                    if (child.name.Equals("WaypointsCenter"))
                    {
                        WaypointC = child;
                    }
                    if (child.name.Equals("WaypointsLeft"))
                    {
                        WaypointR = child;
                    }
                }
                else
                {
                    if (child.name.Equals("WaypointsLeft"))
                    {
                        WaypointL = child;
                    }
                    if (child.name.Equals("WaypointsCenter"))
                    {
                        WaypointC = child;
                    }
                    if (child.name.Equals("WaypointsRight"))
                    {
                        WaypointR = child;
                    }
                }
            }
        }

        // The lanes are added in a fixed order, so waypoint container 0, 1 and 2 each grows by one
        // lane of this block.
        AddWayPoint(WaypointL, 0, key,isBridge, entery, exit);
        AddWayPoint(WaypointC, 1, key,isBridge,  entery,exit);
        AddWayPoint(WaypointR, 2, key, isBridge, entery, exit);
    }

    /// <summary>
    /// Continues the chosen lane's running counter. Key 0 walks the lane's children from last to
    /// first and key 1 from first to last, so waypoints follow the driving direction. For example,
    /// with indexLeft at 12 and a 4-point lane under key 0, children 3, 2, 1, 0 become Waypoint12
    /// to Waypoint15 and indexLeft ends at 16.
    /// </summary>
    void AddWayPoint(Transform lane, int index, int key, bool isBridge, string entery,string exit)
    {
        int way = 0;
        switch (index)
        {
            case 0:
                way = indexLeft;
                break;
            case 1:
                way = indexCentarl;
                break;
            case 2:
                way = indexRight;
                break;
        }

        if (key == 0)
        {
            for (int i = lane.childCount-1; i>=0; i--)
            {
                Transform child = lane.GetChild(i);
                SetWayPointTag(child, isBridge);
                child.name = "Waypoint" + way;
                // A separate empty object copies the point's position and is parented under the
                // RCC container, so the AI list holds its own transforms rather than the block's
                // children.
                GameObject aiWaypoint = new GameObject();
                aiWaypoint.transform.position = child.position;
                aiWaypoint.name = "Waypoint" + way;
                aiWaypoint.transform.SetParent(wayPointRCC[index].transform);
                wayPointRCC[index].waypoints.Add(aiWaypoint.transform);
                // Only centre-lane points become trigger points and get TrackDirectionData
                // carrying this block's entry and exit directions.
                if (index == 1)
                {
                    AddTriggerPoint(child);
                    child.gameObject.AddComponent<TrackDirectionData>();
                    child.gameObject.GetComponent<TrackDirectionData>().Entry = entery;
                    child.gameObject.GetComponent<TrackDirectionData>().Exit = exit;
                }
                way++;
            }
        }
        else
        {
            foreach (Transform child in lane)
            {
                SetWayPointTag(child, isBridge);
                child.name = "Waypoint" + way;
                GameObject aiWaypoint = new GameObject();
                aiWaypoint.transform.position = child.position;
                aiWaypoint.name = "Waypoint" + way;
                aiWaypoint.transform.SetParent(wayPointRCC[index].transform);
                wayPointRCC[index].waypoints.Add(aiWaypoint.transform);
                if (index == 1)
                {
                    AddTriggerPoint(child);
                    child.gameObject.AddComponent<TrackDirectionData>();
                    child.gameObject.GetComponent<TrackDirectionData>().Entry = entery;
                    child.gameObject.GetComponent<TrackDirectionData>().Exit = exit;
                }
                way++;
            }
        }
        // Saves the advanced counter, so the next block's points on this lane continue the
        // numbering.
        switch (index)
        {
            case 0:
                indexLeft = way;
                break;
            case 1:
                indexCentarl = way;
                break;
            case 2:
                indexRight = way;
                break;
        }
    }

    /// <summary>
    /// Bridge points are tagged "UP" and road points "DOWN", the same labels SetNavigation stores
    /// via SetUpDown. Unity requires both to be tags defined in the project.
    /// </summary>
    void SetWayPointTag(Transform child, bool isBridge)
    {
        if (isBridge)
        {
            child.tag = "UP";
        }
        else
        {
            child.tag = "DOWN";
        }
    }

    /// <summary>
    /// Adds to the static list that InitPath recreates at the start of each build.
    /// </summary>
    void AddTriggerPoint(Transform tempWP)
    {
        Constant.WAY_POINT_COLLIDER_LIST.Add(tempWP);
    }
    
    /// <summary>
    /// Returns entry index*3 + (upgrade - 1) for upgrades 1 to 3. For example, hurdle 2 at upgrade
    /// 3 gives entry 8. Any other upgrade leaves key at 0 and returns the first prefab.
    /// </summary>
    public GameObject GetHurdle(int index, int upgrade, bool OnRoad)
    {
        int key = 0;
        GameObject hurdle = null;
        switch (upgrade)
        {
            case 1:
                key = index * 3;
                break;
            case 2:
                key = index * 3 + 1;
                break;
            case 3:
                key = index * 3 + 2;
                break;
        }

        if (OnRoad)
        {
            hurdle = hurdleOnRoad[key];
        }
        else
        {
            hurdle = hurdleOffRoad[key];
        }

        return hurdle;
    }

    /// <summary>
    /// Deactivates, without destroying, every hurdle and mystery box spawned during SetNavigation.
    /// </summary>
    internal void StopHurdle()
    {
        GameObject obstacle = null;
        for (int i=0; i<ObstacleList.Count; i++)
        {
            obstacle = ObstacleList[i];
            obstacle.SetActive(false);
        }
    }
}
