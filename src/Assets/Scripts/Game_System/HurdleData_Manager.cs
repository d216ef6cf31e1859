/*
 * Exposes a static handle to a scene object holding on-road and off-road key and rotation string
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class HurdleData_Manager : MonoBehaviour {

    /// <summary>
    /// Assigned only in Start, so it is null for any script that reads it earlier.
    /// </summary>
    public static HurdleData_Manager Instnce;
    public List<string> OnRoadKey = new List<string>();
    public List<string> OffRoadKey = new List<string>();

    public List<string> OnRoadRotation = new List<string>();
    public List<string> OffRoadRotation = new List<string>();

    // Start is called before the first frame update
    void Start() {
        Instnce = this;
    }

}
