// Stand-in for Realistic Car Controller V3 (RCC_*), with this project's own additions (StartEngineNow, isslippery,
// SetWayPoint, RCC_Camera.instanace, SetCameraView, SetMobileControl, tempCurrentControl): a plain vehicle that,
// while its engine runs, drives itself along a waypoints container each FixedUpdate.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>A plain car. Each FixedUpdate, while its engine runs and its Rigidbody (if any) doesn't freeze its position,
/// it speeds up to its cap (maxspeed, and its AI's maximumSpeed when limitSpeed), faces its next waypoint and moves
/// toward it (through its Rigidbody's velocity if it has one); within 2 units of it, it takes the next one (wrapping).
/// Its waypoints: its RCC_AICarController's container, else (the player's car, or an AI without one) the container
/// nearest to it. When it starts driving, or was moved by something else (a reset), it joins the route at the nearest
/// waypoint. When it stops driving, its Rigidbody's velocity is zeroed.</summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
    const float Acceleration = 25f;   // km/h per second
    const float PassRadius = 2f;
    const float JumpDistance = 5f;

    public RCC_WheelCollider RearLeftWheelCollider, RearRightWheelCollider;
    public RCC_WheelCollider[] allWheelColliders;
    public float maxspeed = 100f;
    /// <summary>Speed in km/h.</summary>
    public float speed;
    public float gasInput;
    public bool engineRunning = true;

    RCC_AIWaypointsContainer route;
    int currentWaypoint;
    bool driving;
    Vector3 expected;

    public bool AIController
    {
        get { return GetComponents<RCC_AICarController>().Length > 0; }
    }

    void Awake()
    {
        allWheelColliders = GetComponentsInChildren<RCC_WheelCollider>(true);
        if (allWheelColliders.Length == 0)
        {
            var holder = new GameObject("Wheel Colliders").transform;
            holder.SetParent(transform, false);
            allWheelColliders = new[] { Wheel(holder, "FrontLeft", -0.8f, 1.3f), Wheel(holder, "FrontRight", 0.8f, 1.3f), Wheel(holder, "RearLeft", -0.8f, -1.3f), Wheel(holder, "RearRight", 0.8f, -1.3f) };
        }
        if (RearLeftWheelCollider == null) RearLeftWheelCollider = allWheelColliders[allWheelColliders.Length > 2 ? 2 : 0];
        if (RearRightWheelCollider == null) RearRightWheelCollider = allWheelColliders[allWheelColliders.Length - 1];
    }

    static RCC_WheelCollider Wheel(Transform holder, string name, float x, float z)
    {
        var wheel = new GameObject(name);
        wheel.transform.SetParent(holder, false);
        wheel.transform.localPosition = new Vector3(x, 0f, z);
        return wheel.AddComponent<RCC_WheelCollider>();
    }

    public void StartEngineNow()
    {
        engineRunning = true;
    }

    void FixedUpdate()
    {
        RCC_AIWaypointsContainer waypoints = Route();
        Rigidbody body = GetComponents<Rigidbody>().FirstOrDefault();
        bool frozen = body != null && (body.constraints & RigidbodyConstraints.FreezePosition) == RigidbodyConstraints.FreezePosition;
        if (!engineRunning || frozen || waypoints == null)
        {
            if (driving && body != null) body.velocity = Vector3.zero;
            driving = false;
            speed = 0f;
            gasInput = 0f;
            return;
        }
        List<Transform> points = waypoints.waypoints;
        if (!driving || waypoints != route || currentWaypoint >= points.Count || (transform.position - expected).magnitude > JumpDistance)
        {
            route = waypoints;
            currentWaypoint = Rejoin(points);
        }
        driving = true;
        if (Vector3.Distance(transform.position, points[currentWaypoint].position) < PassRadius) currentWaypoint = (currentWaypoint + 1) % points.Count;

        gasInput = 1f;
        speed = Mathf.MoveTowards(speed, Cap(), Acceleration * Time.deltaTime);
        Vector3 target = points[currentWaypoint].position;
        Vector3 toTarget = target - transform.position;
        if (toTarget.sqrMagnitude > 0.0001f) transform.rotation = Quaternion.LookRotation(toTarget);
        Vector3 step = Vector3.MoveTowards(transform.position, target, speed / 3.6f * Time.deltaTime) - transform.position;
        expected = transform.position + step;
        // A body is moved by its velocity in the physics step (so collisions see it); otherwise the transform moves.
        if (body != null && !body.isKinematic) body.velocity = step / Time.fixedDeltaTime;
        else transform.position = expected;
    }

    float Cap()
    {
        RCC_AICarController ai = GetComponents<RCC_AICarController>().FirstOrDefault();
        return ai != null && ai.limitSpeed ? Mathf.Min(maxspeed, ai.maximumSpeed) : maxspeed;
    }

    RCC_AIWaypointsContainer Route()
    {
        RCC_AICarController ai = GetComponents<RCC_AICarController>().FirstOrDefault();
        if (ai != null && ai.waypointsContainer != null && ai.waypointsContainer.waypoints.Count > 0) return ai.waypointsContainer;
        if (route != null && route.waypoints.Count > 0) return route;
        RCC_AIWaypointsContainer nearest = null;
        float best = float.MaxValue;
        foreach (RCC_AIWaypointsContainer c in FindObjectsOfType<RCC_AIWaypointsContainer>())
            foreach (Transform p in c.waypoints)
            {
                float d = (p.position - transform.position).sqrMagnitude;
                if (d < best) { best = d; nearest = c; }
            }
        return nearest;
    }

    /// <summary>The nearest waypoint, or the one after it when the car is already past it.</summary>
    int Rejoin(List<Transform> points)
    {
        int nearest = 0;
        for (int i = 1; i < points.Count; i++)
            if ((points[i].position - transform.position).sqrMagnitude < (points[nearest].position - transform.position).sqrMagnitude) nearest = i;
        int next = (nearest + 1) % points.Count;
        Vector3 along = points[next].position - points[nearest].position;
        return Vector3.Dot(along, transform.position - points[nearest].position) > 0f ? next : nearest;
    }
}

/// <summary>A wheel: the WheelCollider on its object (added when missing, as RequireComponent does) and the
/// project's slippery flag.</summary>
public class RCC_WheelCollider : MonoBehaviour
{
    public bool isslippery;

    public WheelCollider wheelCollider
    {
        get { return GetComponents<WheelCollider>().FirstOrDefault(); }
    }

    void Awake()
    {
        if (wheelCollider == null) gameObject.AddComponent<WheelCollider>();
    }
}

/// <summary>The AI driver: its settings, and the waypoints container its car follows (SetWayPoint).</summary>
public class RCC_AICarController : MonoBehaviour
{
    public RCC_AIWaypointsContainer waypointsContainer;
    public LayerMask obstacleLayers;
    public float wideRayLength = 20f, tightRayLength = 20f, sideRayLength = 3f;
    public float maximumSpeed = 100f;
    public bool limitSpeed;
    public bool smoothedSteer = true;

    public void SetWayPoint(RCC_AIWaypointsContainer container)
    {
        waypointsContainer = container;
    }
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
    public List<Transform> waypoints = new List<Transform>();
}

/// <summary>The race camera: instanace is set in Awake; SetCameraView takes the view saved in the settings
/// (PlayerPrefs CONTROL_CAMERA, as the game's UserRecord keeps it).</summary>
public class RCC_Camera : MonoBehaviour
{
    public static RCC_Camera instanace;
    public int cameraView;

    void Awake()
    {
        instanace = this;
    }

    public void SetCameraView()
    {
        cameraView = PlayerPrefs.GetInt("CONTROL_CAMERA");
    }
}

/// <summary>The on-screen driving controls: one layout per control option, the children of this object (blank ones are
/// added when missing). SetMobileControl shows the layout of the option saved in the settings (PlayerPrefs
/// CONTROL_OPTION, as the game's UserRecord keeps it) as tempCurrentControl and hides the others.</summary>
public class RCC_MobileButtons : MonoBehaviour
{
    public static RCC_MobileButtons instance;
    public GameObject tempCurrentControl;

    void Awake()
    {
        instance = this;
        SetMobileControl();
    }

    public void SetMobileControl()
    {
        int option = PlayerPrefs.GetInt("CONTROL_OPTION");
        while (transform.childCount <= option) new GameObject("Control" + transform.childCount, true).transform.SetParent(transform, false);
        for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.SetActive(i == option);
        tempCurrentControl = transform.GetChild(option).gameObject;
    }
}
