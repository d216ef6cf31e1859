// The oil spill weapon (id 5), dropped behind the car: once it has settled, a car that drives into it
// gets slippery rear wheels (RCC isslippery) and an oil decal for the spill's slip time, after which
// its Turret.ResetWheelSleep makes the wheels grip again.
using UnityEngine;

public class Oilspill : MonoBehaviour
{
    private const float SETTLE_TIME = 0.5f;
    public GameObject prefabOilDecal;

    private int slipTime;
    private bool isActive;

    // time: how many seconds a car that meets the spill slips
    public void SetOilData(int time)
    {
        slipTime = time;
        isActive = false;
        Invoke("ActiveOil", SETTLE_TIME);
    }

    // Not at once, so that the car dropping it does not slip on it
    void ActiveOil()
    {
        isActive = true;
    }

    void OnTriggerEnter(Collider other)
    {
        // Contacts are ignored until ActiveOil has run.
        if (!isActive || other.transform.tag != "CAR")
        {
            return;
        }
        // The CAR-tagged collider sits two levels below the object holding Car.
        Car car = other.transform.parent.parent.GetComponent<Car>();
        // Invincible, crashed or finished cars pass through unaffected.
        if (car != null && !car.Invincible && !car.isCrash && !car.raceFinish)
        {
            car.carControl.RearLeftWheelCollider.isslippery = true;
            car.carControl.RearRightWheelCollider.isslippery = true;
            // Parented to the car so it follows it; its lifetime equals slipTime, so it disappears
            // when grip returns.
            GameObject oil = Instantiate(prefabOilDecal, car.transform.position, car.transform.rotation, car.transform);
            oil.AddComponent<DecalDestroyer>().lifeTime = slipTime;
            car.GetComponent<Weaponry.Turret>().Invoke("ResetWheelSleep", slipTime);
        }
    }
}
