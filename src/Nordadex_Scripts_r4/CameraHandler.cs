using UnityEngine;

// The track builder's camera script: TrackEditerEvent enables it while a track is on the grid.
public class CameraHandler : MonoBehaviour
{
}
