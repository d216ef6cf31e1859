// On the flame collider(s) under a flame thrower's gun point (weapon id 6): a car that the flame touches
// catches fire for the flame's duration (Car.IsBurning, a fire whose ParticeDestroy ends the burn)
// and burns for its damage by level per second.
using System.Collections;
using UnityEngine;

public class FlameThrow : MonoBehaviour
{
    public GameObject prefabBurn;

    private float damageCount;
    private float Duration;
    private GameObject Playercar;

    /// <summary>
    /// Must run before any trigger, because OnTriggerEnter reads the owner's Car through Playercar.
    /// </summary>
    public void SetDamage(float damage, float duration, GameObject _Player)
    {
        damageCount = damage;
        Duration = duration;
        Playercar = _Player;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag != "CAR")
        {
            return;
        }
        // The CAR-tagged collider sits two levels below the object that holds Car.
        Car car = other.transform.parent.parent.GetComponent<Car>();
        if (car != null && car.gameObject != Playercar && !car.IsBurning
            && !car.Invincible && !car.isCrash && !car.raceFinish)
        {
            car.IsBurning = true;
            GameObject fire = Instantiate(prefabBurn, car.transform.position, car.transform.rotation, car.transform);
            fire.AddComponent<ParticeDestroy>().SetParticleData(Duration);
            // run by the burning car, so the burn goes on after this flame is put away
            car.StartCoroutine(Burn(car, damageCount, Duration, Playercar, Playercar.GetComponent<Car>().isPlayer));
        }
    }

    /// <summary>
    /// Total burn is damagePerSecond × time, dealt as a per-frame share; e.g. 10 × 3 = 30. Min
    /// keeps the last frame from dealing more than is left. Zero damage or duration deals nothing.
    /// </summary>
    private IEnumerator Burn(Car car, float damagePerSecond, float time, GameObject owner, bool ownerIsPlayer)
    {
        for (float left = damagePerSecond * time; left > 0f; left -= damagePerSecond * Time.deltaTime)
        {
            car.TakeDamage(Mathf.Min(left, damagePerSecond * Time.deltaTime), owner, ownerIsPlayer, true);
            yield return null;
        }
    }
}
