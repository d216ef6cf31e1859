/*
 * Holds one public string field, isDirection, on a GameObject.
 */
using UnityEngine;
public class WayPointInfo : MonoBehaviour
{
    public string isDirection;
}
