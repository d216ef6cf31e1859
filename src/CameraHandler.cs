using UnityEngine;

// The track builder's camera script: TrackEditerEvent enables it while a track is on the grid.
// A tap on a placed hurdle marks it (Hurdle.isOption) and opens its options (HurdleGroup.HurdleOptionShowHide).
public class CameraHandler : MonoBehaviour
{
    void Update()
    {
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.transform.tag == "Draggable")
        {
            hit.transform.GetComponent<Hurdle>().isOption = true;
            HurdleGroup.instance.HurdleOptionShowHide(true);
        }
    }
}
