// The laser beam weapon (id 2) under the shooter's gun point: while it is out, it burns the car the
// shooter's turret aims at within the laser's range, its damage by level per second.
using UnityEngine;

public class Laseranim : MonoBehaviour
{
    private float range;
    private float damagePerSecond;
    private GameObject playerCar;
    private Car ownerCar;
    private Weaponry.Turret turret;

    public void SetData(int range, int damage, string ownerName, int upgradeId, int duration, GameObject _Player, int carId)
    {
        this.range = range;
        damagePerSecond = damage;
        playerCar = _Player;
        // The shooter must carry both Car and Weaponry.Turret.
        ownerCar = _Player.GetComponent<Car>();
        turret = _Player.GetComponent<Weaponry.Turret>();
    }

    void Update()
    {
        // Read every frame, so the beam burns whatever the turret aims at now, and nothing without
        // a target in range.
        Transform target = turret.nearestTargetInFront;
        if (target == null)
        {
            return;
        }
        if (Vector3.Distance(transform.position, target.position) > range)
        {
            return;
        }
        Car targetCar = target.GetComponent<Car>();
        if (!targetCar.raceFinish)
        {
            // Scaled by frame time: 30 damage per second at 60 fps is 0.5 per frame.
            targetCar.TakeDamage(damagePerSecond * Time.deltaTime, playerCar, ownerCar.isPlayer, true);
        }
    }

    // The beam is over: it goes back to the pool (off and out of the gun) instead of being destroyed
    public void Resetlaser()
    {
        transform.parent = null;
        gameObject.SetActive(false);
    }
}
