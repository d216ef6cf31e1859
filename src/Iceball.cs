// The ice ball weapon (id 9): the car it hits takes its damage and, if not wrecked, is frozen in place
// under an ice decal for a while (Car.UnFreeze thaws it; a car that rams a frozen one wrecks it).
using UnityEngine;

public class Iceball : MonoBehaviour
{
    private const float FREEZE_TIME = 3f;
    public GameObject prefabIceDecal;

    private int damageCount;
    private GameObject PlayerCar;
    private bool isPlayer;
    private bool IsDamageGiven;

    public void SetDamage(int damage, GameObject _Player, bool _isPlayer)
    {
        damageCount = damage;
        PlayerCar = _Player;
        isPlayer = _isPlayer;
        IsDamageGiven = false;
        // Drops the timeout of an earlier shot, so a reused ball gets its full 8 s.
        CancelInvoke();
        Invoke("SelfDestroy", 8f);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "CAR")
        {
            // The Car sits two levels above its collider tagged CAR.
            Car car = other.transform.parent.parent.GetComponent<Car>();
            // IsDamageGiven keeps one ball to one hit if several car colliders trigger; frozen
            // cars are skipped.
            if (car != null && car.gameObject != PlayerCar && !IsDamageGiven
                && !car.Invincible && !car.isCrash && !car.IsFreeze && !car.raceFinish)
            {
                IsDamageGiven = true;
                car.TakeDamage(damageCount, PlayerCar, isPlayer, true);
                // A car wrecked by this hit is not frozen.
                if (!car.isCrash)
                {
                    Freeze(car);
                }
                SelfDestroy();
            }
        }
        else if (other.transform.name == "Road" || other.transform.name == "Bridge")
        {
            SelfDestroy();
        }
    }

    private void Freeze(Car car)
    {
        car.IsFreeze = true;
        car.rigidBody.velocity = Vector3.zero;
        car.rigidBody.constraints = RigidbodyConstraints.FreezeAll;
        GameObject ice = Instantiate(prefabIceDecal, car.transform.position, car.transform.rotation, car.transform);
        ice.AddComponent<IceDecalDestroy>();
        // on the car, so that its Resetweapon (CancelInvoke, UnFreezeOnReset) ends the freeze on a respawn
        car.Invoke("UnFreeze", FREEZE_TIME);
    }

    // Back to the pool
    private void SelfDestroy()
    {
        CancelInvoke();
        gameObject.SetActive(false);
    }
}
