/*
 * Uses the same show-or-hide marker logic as the off-road pointer, but it is driven by
 * Constant.ON_ROAD_POINTER and also marks itself done whenever either branch of FixedUpdate runs.
 */
using UnityEngine;

public class OnRoadPointer : MonoBehaviour {

    bool isDone;
    Animator tempAnim;
    SpriteRenderer tempSprite;

    public int key;

    string startNodeId;
    string cellId;
    void Start() {
        
        
        // The cell id is the great-grandparent's name. Start clears isDone before the first
        // physics step.
        cellId = transform.parent.parent.parent.name;
        isDone = false;

        tempAnim = GetComponent<Animator>();
        tempSprite = GetComponent<SpriteRenderer>();

        tempSprite.enabled = false;
        tempAnim.enabled = false;
    }

    internal void SetIsDone(bool flag) {
        isDone = flag;
    }

    private void FixedUpdate() {
        startNodeId = PathDraw_Manager.instance.Point.Count > 1 ? PathDraw_Manager.instance.Point[1] : null; // none while a redraw clears the path

        // isDone becomes true whether the marker is shown or hidden. It keeps its value only when
        // neither branch applies: flag on, two or more children and not the start cell.
        if (Constant.ON_ROAD_POINTER && transform.childCount == 0 && !cellId.Equals(startNodeId)) {
            isDone = true;
            tempSprite.enabled = true;
            GetComponent<BoxCollider>().enabled = true;
            tempAnim.enabled = true;
        }
        else if (!Constant.ON_ROAD_POINTER || transform.childCount == 1 || cellId.Equals(startNodeId)) {
            isDone = true;
            tempSprite.enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            tempAnim.enabled = false;
        }
    }

    /// <summary>
    /// hasHurdle true hides the sprite and animator but leaves the collider, and the next
    /// FixedUpdate can set isDone again.
    /// </summary>
    public void SetPointer(bool hasHurdle) {
        isDone = hasHurdle;
        tempSprite.enabled = !hasHurdle;
        tempAnim.enabled = !hasHurdle;
    }
}
