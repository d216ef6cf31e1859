// One road block's navigation arrow on the race track: its road or bridge arrow, entry and exit
// directions, and whether it is shown (PathCreater.SetNavigation builds one per block, ArrowShowHide shows them).
using UnityEngine;

public class ArrowNavigation
{
    private Transform road;
    private string roadStartDir;
    private string roadEndDir;
    private Transform roadArrow;
    private Transform bridgeArrow;
    private bool isRoad;
    private bool isBridge;
    private string upDown;
    private MeshRenderer arrowMesh;

    public ArrowNavigation(Transform road, string roadStartDir, string roadEndDir,
        Transform roadArrow, Transform bridgeArrow, bool isRoad, bool isBridge)
    {
        this.road = road;
        this.roadStartDir = roadStartDir;
        this.roadEndDir = roadEndDir;
        this.roadArrow = roadArrow;
        this.bridgeArrow = bridgeArrow;
        this.isRoad = isRoad;
        this.isBridge = isBridge;
    }

    public Transform GetRoad()
    {
        return road;
    }

    public string GetRoadStartDir()
    {
        return roadStartDir;
    }

    public string GetRoadEndDir()
    {
        return roadEndDir;
    }

    public Transform GetRoadArrow()
    {
        return roadArrow;
    }

    public Transform GetBridgeArrow()
    {
        return bridgeArrow;
    }

    public bool GetIsRoad()
    {
        return isRoad;
    }

    // "UP" for a bridge, "DOWN" for a road: the tag of the block's waypoints
    public void SetUpDown(string upDown)
    {
        this.upDown = upDown;
    }

    public string GetUpDown()
    {
        return upDown;
    }

    // Keeps the arrow's mesh, the one SetArrow shows and hides
    public void SaveNavigatiomArrowMesh(Transform arrow)
    {
        arrowMesh = arrow.GetComponent<MeshRenderer>();
    }

    // A block whose directions gave no arrow has no mesh saved: nothing to show
    public void SetArrow(bool show)
    {
        if (arrowMesh != null)
        {
            arrowMesh.enabled = show;
        }
    }
}
