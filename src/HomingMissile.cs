// The homing missile weapon (id 7): flies forward at its speed and, once its target search is on,
// turns toward its target (or the nearest car ahead); its Projectile deals the damage on the hit.
using UnityEngine;

/// <summary>
/// Only InitializeData turns homing on, so a missile set up any other way flies straight until it
/// is called.
/// </summary>
public class HomingMissile : MonoBehaviour
{
    private const float SEARCH_DELAY = 0.2f;
    private const float TURN_SPEED = 240f;
    private const float SEARCH_RANGE = 50f;
    private const float SEARCH_ANGLE = 60f;

    private string owner;
    private float speed;
    private Transform target;
    private bool isSearching;

    /// <summary>
    /// The target may be null. Once homing starts, FixedUpdate then picks the nearest valid car
    /// itself.
    /// </summary>
    public void InitializeData(string ownerName, float velocity, Transform target)
    {
        owner = ownerName;
        speed = velocity;
        this.target = target;
        gameObject.SetActive(true);
        // The trails of inactive children are turned on too, so they all draw from launch;
        // DeActiveTrailrend turns the same set off.
        foreach (TrailRenderer trail in GetComponentsInChildren<TrailRenderer>(true))
        {
            trail.enabled = true;
        }
        WaitToActiveTargetSearch(true);
    }

    public void DeActiveTrailrend()
    {
        foreach (TrailRenderer trail in GetComponentsInChildren<TrailRenderer>(true))
        {
            trail.enabled = false;
        }
    }

    // true: the missile starts homing after a short straight flight; false: it stops homing
    public void WaitToActiveTargetSearch(bool isTarget)
    {
        // Homing is cleared and any pending invoke cancelled first, so a second call restarts the
        // SEARCH_DELAY straight flight instead of stacking invokes.
        isSearching = false;
        CancelInvoke("ActiveTargetSearch");
        if (isTarget)
        {
            Invoke("ActiveTargetSearch", SEARCH_DELAY);
        }
        else
        {
            target = null;
        }
    }

    void ActiveTargetSearch()
    {
        isSearching = true;
    }

    void FixedUpdate()
    {
        if (isSearching)
        {
            // A target that is crashed, invincible, finished, inactive, the owner or without a Car
            // is dropped for the nearest valid car. If none is found, the missile flies straight
            // this step.
            if (target == null || !IsTarget(target.GetComponent<Car>()))
            {
                target = FindTarget();
            }
            if (target != null)
            {
                Quaternion look = Quaternion.LookRotation(target.position - transform.position);
                // RotateTowards caps the turn at TURN_SPEED degrees per second. At a 0.02 s fixed
                // step that is 4.8 degrees per step.
                transform.rotation = Quaternion.RotateTowards(transform.rotation, look, TURN_SPEED * Time.deltaTime);
            }
        }
        // The position is set directly, homing or not, so the missile never slows down.
        transform.position += transform.forward * speed * Time.deltaTime;
    }

    private bool IsTarget(Car car)
    {
        // The owner is matched by GameObject name, so no car named ownerName is ever a target.
        return car != null && car.name != owner && car.gameObject.activeInHierarchy
            && !car.isCrash && !car.Invincible && !car.raceFinish;
    }

    private Transform FindTarget()
    {
        Transform nearest = null;
        // The bound starts at SEARCH_RANGE and shrinks to each closer match. A car 30 away at 45
        // degrees beats one 40 away, and one 20 away at 70 degrees is outside the 60-degree cone.
        float nearestDistance = SEARCH_RANGE;
        foreach (Car car in FindObjectsOfType<Car>())
        {
            Vector3 toCar = car.transform.position - transform.position;
            if (IsTarget(car) && toCar.magnitude < nearestDistance && Vector3.Angle(transform.forward, toCar) < SEARCH_ANGLE)
            {
                nearest = car.transform;
                nearestDistance = toCar.magnitude;
            }
        }
        return nearest;
    }
}
