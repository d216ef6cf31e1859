/*
 * Hides a box's first child and turns off its collider, then restores both two seconds later;
 * Start caches them first.
 */
using UnityEngine;

public class MysteryBoxLogic : MonoBehaviour
{

    GameObject tempBox;
    BoxCollider tempCollider;
    // Start is called before the first frame update
    void Start()
    {
        tempBox = transform.GetChild(0).gameObject;
        tempCollider = GetComponent<BoxCollider>();
    }
    public void BoxDeactive()
    {
        tempBox.SetActive(false);
        tempCollider.enabled = false;
        // Invoke finds the method by name, so this string must match BoxActive exactly.
        Invoke("BoxActive", 2.0f);
    }
    void BoxActive()
    {
        tempBox.SetActive(true);
        tempCollider.enabled = true;
    }
}
