// On each centre waypoint of the race track: the directions its road block is entered and left by.
using UnityEngine;

public class TrackDirectionData : MonoBehaviour
{
    /// <summary>
    /// Entry and Exit are plain strings, and this component only stores them.
    /// </summary>
    public string Entry;
    public string Exit;
}
