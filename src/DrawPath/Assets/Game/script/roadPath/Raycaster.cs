/*
 * Marks road nodes the car passes over: a ray cast straight down from the car sets the hitOnce
 * flag on the current node's Raycaster when it lands on a road block, and clears that flag when
 * the ray hits nothing.
 */
using UnityEngine;
public class Raycaster : MonoBehaviour
{

    public static Raycaster Instance;
    public RaycastHit hit;
    public bool hitOnce;
    public int Counter = 0;
    public bool ismousepressed;
    void Start()
    {
        Instance = this;
        ismousepressed = false;
    }
    void Update()
    {
    }
    void CounterPasspoints()//Counting Pasing Points
    {
        if (Physics.Raycast(PathDraw_Manager.instance.Car.transform.position, -Vector3.up, out hit))
        {
            // The flag is set only when the path has at least two points, the hit block isn't the
            // previous node and the node's Counter is below 3; any other hit leaves the flag
            // unchanged.
            if (hit.transform.gameObject.tag == "ROAD_BLOCK" && (!GameObject.Find(PathDraw_Manager.instance.Current_node).GetComponent<Raycaster>().hitOnce) && (hit.collider.gameObject.name != PathDraw_Manager.instance.Previous_node) && PathDraw_Manager.instance.Point.Count > 1 && (GameObject.Find(PathDraw_Manager.instance.Current_node).GetComponent<Raycaster>().Counter < 3))
            {
                GameObject.Find(PathDraw_Manager.instance.Current_node).GetComponent<Raycaster>().hitOnce = true;
            }
        }
        else
        {
            GameObject.Find(PathDraw_Manager.instance.Current_node).GetComponent<Raycaster>().hitOnce = false;
        }

    }
}
