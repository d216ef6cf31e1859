/*
 * Lets the player drag a car object with the mouse in hand-drawn mode and turns it to face along
 * the drawn path. Each frame, Update first sets the heading from the last two path nodes in
 * PathDraw_Manager. On the first click it places this object at the mouse, and while a
 * DrawCar-tagged collider is under the cursor the player can drag that object. The static instance
 * is only set in Start, so it stays null until then.
 */
using UnityEngine;

public class MovingCar : MonoBehaviour
{
    public static MovingCar instance;

    public GameObject target;
    public bool isMouseDrag;
    /// <summary>
    /// These hold the dragged object's screen position and its world offset from the mouse, both
    /// taken on the press that starts a drag and reused on every later drag frame.
    /// </summary>
    private Vector3 screenPosition,
    offset;
    public float Speed;
    public bool IsTarget;

    // Start is called before the first frame update
    void Start()
    {
        IsTarget = false;
        instance = this;

    }

    // Update is called once per frame
    void Update()
    {
        Set_Rotations();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        // IsTarget is only cleared in Start, so this placement runs once, putting the object at
        // the mouse point 10 units in front of the camera.
        if (Input.GetMouseButtonDown(0) && !IsTarget && PathDraw_Manager.instance.IsHanddrawn == true)
        {
            Vector3 mousePosition = Input.mousePosition;
            transform.position = Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, 10));
            IsTarget = true;
        }
        // This keeps a drag alive while the button is held if an earlier frame left a target set.
        if (target != null && Input.GetMouseButton(0))
            isMouseDrag = true;
        // If the ray misses, target keeps its old value. If it hits anything not tagged DrawCar,
        // the else branch clears it.
        if (Physics.Raycast(ray, out hit, 5000))
        {
            if (hit.transform.tag == "DrawCar" && PathDraw_Manager.instance.IsHanddrawn == true)
            {
                target = hit.collider.gameObject;
                if (Input.GetMouseButtonDown(0) && PathDraw_Manager.instance.IsHanddrawn == true && target != null)
                {
                    isMouseDrag = true;
                    screenPosition = Camera.main.WorldToScreenPoint(target.transform.position);
                    offset = target.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPosition.z));
                }
                if (Input.GetMouseButtonUp(0))
                    isMouseDrag = false;

                if (isMouseDrag)
                {

                    Vector3 currentScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPosition.z);
                    Vector3 newTarget = Camera.main.ScreenToWorldPoint(currentScreenPosition) + offset;

                    // Lerp clamps Speed to 0..1, so with Speed 0.5 the target lands halfway
                    // between this object and the mouse point plus offset.
                    target.transform.position = Vector3.Lerp(transform.position, newTarget, Speed);
                }
            }
            else
            {
                target = null;
            }

        }
    }
    void Set_Rotations()
    {
        // This needs at least two path points, and it looks up both nodes by name with
        // GameObject.Find on every frame.
        if (PathDraw_Manager.instance.Point.Count >= 2 && PathDraw_Manager.instance.IsHanddrawn == true)
        {
            Roads_Manager Curret_MapBlock_Manager
                                    = GameObject.Find(PathDraw_Manager.instance.Current_node).GetComponent<Roads_Manager>();
            Roads_Manager Prev_MapBlock_Manager
                                     = GameObject.Find(PathDraw_Manager.instance.Previous_node).GetComponent<Roads_Manager>();
            // The difference between the two nodes' BloackVal picks the heading. For example, 12
            // minus 7 gives 5, which means 0 degrees about Y. A difference not listed leaves the
            // rotation unchanged.
            int diff_block_val = Curret_MapBlock_Manager.BloackVal - Prev_MapBlock_Manager.BloackVal;
            
            if (diff_block_val == 1)
                transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
            else if (diff_block_val == -1)
                transform.rotation = Quaternion.Euler(new Vector3(0, -90, 0));
            else if (diff_block_val == 5)
                transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            else if (diff_block_val == -5)
                transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            else if (diff_block_val == 4)
                transform.rotation = Quaternion.Euler(new Vector3(0, -45, 0));
            else if (diff_block_val == -4)
                transform.rotation = Quaternion.Euler(new Vector3(0, 135, 0));
            else if (diff_block_val == 6)
                transform.rotation = Quaternion.Euler(new Vector3(0, 45, 0));
            else if (diff_block_val == -6)
                transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
    }
}
