using System.Collections;
using UnityEngine;

// Wrecks and respawns in a race. A wrecked car (health 0, a ram, a fall) blows up and is gone for RESPAWN_DELAY,
// then comes back at its last waypoint with full health, shielded for SPAWN_SHIELD; a car that ran out of time
// (Car.TerminateSession) blows up and ends its race. While a car respawns its body passes through the others
// (body colliders as triggers) until Car finds no car overlapping it.
public class GameController : MonoBehaviour
{
    public static GameController instance;

    // the explosion left where a car is wrecked
    public GameObject crackEffect;

    private const float RESPAWN_DELAY = 2f;
    private const float SPAWN_SHIELD = 3f;
    private const float EFFECT_TIME = 2f;

    void Awake()
    {
        instance = this;
    }

    // car is wrecked; isPlayer: the player did it, isCar: by a car or its weapon (a kill), isRam: by ramming into it
    public void CarCrack(GameObject car, bool isPlayer, bool isCar, bool isRam)
    {
        Car tempCar = car.GetComponent<Car>();
        tempCar.SetIsCrash(true);
        tempCar.isPerfactRun = false;
        Explode(car);
        if (isPlayer && isCar)
        {
            GamePlayUI.instance.InGameTextKnockDown(tempCar.playerName);
        }
        if (tempCar.isPlayer)
        {
            GamePlayUI.instance.BlackFadeIn();
            GamePlayUI.instance.SetGlassbrakeEffect(true, isRam ? 1 : 0);
        }
        StartCoroutine(Respawn(tempCar));
    }

    // car's time ran out: it blows up and its race ends (the player's with the result screen)
    public void CarCrackTerminate(GameObject car, bool isPlayer)
    {
        Car tempCar = car.GetComponent<Car>();
        tempCar.SetIsCrash(true);
        Explode(car);
        if (isPlayer)
        {
            tempCar.CompletePlayerRace(true);
        }
        else
        {
            tempCar.SetRaceState();
        }
    }

    // back on its last waypoint, still, passing through the other cars until it is clear of them
    public void ResetCarposition(GameObject car)
    {
        Car tempCar = car.GetComponent<Car>();
        car.transform.position = tempCar.lastWaypoint.position;
        car.transform.rotation = tempCar.lastWaypoint.rotation;
        Rigidbody body = car.GetComponent<Rigidbody>();
        if (body != null)
        {
            body.velocity = Vector3.zero;
        }
        SetBodyTrigger(car.transform, true);
        tempCar.SetToDefaultLayer();
    }

    // true: the shield is off; false: on, the car takes no damage
    public void SetBodyShield(Transform car, bool isOff)
    {
        Car tempCar = car.GetComponent<Car>();
        tempCar.isShield = !isOff;
        tempCar.SetInvincible(!isOff || tempCar.raceFinish);
    }

    // the car's body colliders (tagged CAR) as triggers or solid; solid again ends its respawn
    public void SetBodyTrigger(Transform car, bool isTrigger)
    {
        foreach (Collider body in car.GetComponentsInChildren<Collider>(true))
        {
            if (body.CompareTag("CAR"))
            {
                body.isTrigger = isTrigger;
            }
        }
        if (!isTrigger)
        {
            car.GetComponent<Car>().IsSpawningFinish = false;
        }
    }

    void Explode(GameObject car)
    {
        Destroy(Instantiate(crackEffect, car.transform.position, Quaternion.identity), EFFECT_TIME);
        car.SetActive(false);
    }

    IEnumerator Respawn(Car car)
    {
        yield return new WaitForSeconds(RESPAWN_DELAY);
        car.gameObject.SetActive(true);
        car.SetHealth();
        car.SetIsCrash(false);
        car.SetToIsColliderWithCar();
        ResetCarposition(car.gameObject);
        SetBodyShield(car.transform, false);
        car.Invoke("DeactiveShieldWithDelay", SPAWN_SHIELD);
        if (car.isPlayer)
        {
            GamePlayUI.instance.BlackFadeOut();
            GamePlayUI.instance.SetGlassbrakeEffect(false, -1);
        }
    }
}
