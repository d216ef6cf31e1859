// On the ice decal of a frozen car: Car.UnFreeze calls SetDestroy when the car thaws.
using UnityEngine;

public class IceDecalDestroy : MonoBehaviour
{
    public void SetDestroy()
    {
        // Removes only the decal; the car it is parented to stays.
        Destroy(gameObject);
    }
}
