using UnityEngine;

// On each flame collider of the off-road flame thrower (OffRoadFlamThrower.boxCollidr, the one burning enabled):
// a car in the flame takes the thrower's damage by level, a sixtieth of its total (OffRoadFlamThrower.damageCount),
// each physics step it stays there.
public class OffRoadFlame : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "CAR" && other.transform.parent.parent.GetComponent<Car>() != null
            && other.transform.parent.parent.GetComponent<Car>().Invincible != true
            && other.transform.parent.parent.GetComponent<Car>().raceFinish != true)
        {
            Car car = other.transform.parent.parent.GetComponent<Car>();
            car.TakeDamage(GetComponentInParent<OffRoadFlamThrower>().damageCount, gameObject, false, false);
        }
    }
}
