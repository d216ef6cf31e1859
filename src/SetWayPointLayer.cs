// On each road block prefab: puts the block's waypoint triggers on the "Ignore Raycast" layer, so that
// rays (ground checks, lasers) pass through them while cars still trigger them.
using UnityEngine;

public class SetWayPointLayer : MonoBehaviour
{
    public void Init()
    {
        int layer = LayerMask.NameToLayer("Ignore Raycast");
        foreach (Transform child in transform)
        {
            if (child.name.StartsWith("Waypoints"))
            {
                child.gameObject.layer = layer;
                foreach (Transform waypoint in child)
                {
                    waypoint.gameObject.layer = layer;
                }
            }
        }
    }
}
