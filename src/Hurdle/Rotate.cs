// On the rotating-log hurdle of the track builder: spins it once it is placed on the grid (isReady).
using UnityEngine;

public class Rotate : MonoBehaviour
{
    private const float ROTATE_SPEED = 120f;
    public bool isReady;

    void Update()
    {
        if (isReady)
        {
            transform.Rotate(Vector3.forward * ROTATE_SPEED * Time.deltaTime, Space.Self);
        }
    }
}
