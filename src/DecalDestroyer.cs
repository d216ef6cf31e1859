// On the oil decal stuck to a car that met an oil spill: removes it after its life time
// (CarWeaponsLogic.Resetweapon removes it at once when the car is reset).
using UnityEngine;

public class DecalDestroyer : MonoBehaviour
{
    public float lifeTime = 4f;

    void Start()
    {
        Destroy(gameObject, lifeTime);
    }
}
