// Stand-in for Unity's physics and camera: colliders as boxes, raycasts and overlap tests against them,
// enter messages when boxes begin to overlap (and trigger stay messages while they do), rigidbodies moved by their velocity, an orthographic camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>
        /// Every collider without an override, MeshCollider included, is a unit cube around its
        /// transform, unlike Unity, which uses the mesh's own shape.
        /// </summary>
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        internal Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        /// <summary>The world axis-aligned box around the collider's box through its transform.</summary>
        internal void WorldBox(out Vector3 min, out Vector3 max) { Physics.Box(LocalSize * 0.5f, p => transform.TransformPoint(LocalCenter + p), out min, out max); }
        internal Vector3 WorldCenter { get { WorldBox(out Vector3 min, out Vector3 max); return (min + max) * 0.5f; } }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            WorldBox(out Vector3 min, out Vector3 max);
            return Vector3.Max(min, Vector3.Min(max, position));
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }

    public class MeshCollider : Collider { }

    /// <summary>A wheel is a ray, not a box: it is grounded when a ray down from it meets another body's collider.</summary>
    public class WheelCollider : Collider
    {
        const float Reach = 0.8f; // Unity's default radius 0.5 plus suspension distance 0.3

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default(WheelHit);
            if (!enabled || !gameObject.activeInHierarchy) return false;
            Rigidbody own = attachedRigidbody;
            if (!Physics.Cast(new Ray(transform.position, -transform.up), Reach, Physics.DefaultRaycastLayers, c => !c.isTrigger && (own == null || c.attachedRigidbody != own), out RaycastHit rh)) return false;
            hit = new WheelHit { collider = rh.collider };
            return true;
        }
    }

    /// <summary>
    /// Only the collider is filled in, unlike Unity's WheelHit, which also carries the contact
    /// point, normal, force and slip values.
    /// </summary>
    public struct WheelHit
    {
        public Collider collider;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        Vector3 velocityValue;
        internal bool sleeping;
        public float mass = 1f;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public Vector3 velocity { get { return velocityValue; } set { velocityValue = value; sleeping = false; } }

        /// <summary>A force (ForceMode.Force) changes the velocity by force / mass over one physics step.</summary>
        public void AddForce(Vector3 force) { if (!isKinematic) velocity += force / mass * Time.fixedDeltaTime; }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 d = transform.position - from;
            float distance = d.magnitude;
            if (distance > explosionRadius) return;
            AddForce((distance > 0f ? d / distance : Vector3.up) * explosionForce * (1f - distance / explosionRadius));
        }
        public void WakeUp() { sleeping = false; }
        public void Sleep() { sleeping = true; velocityValue = Vector3.zero; }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        // As in Unity: the rigidbody's transform if the collider has one, else the collider's.
        public Transform transform { get { return collider == null ? null : collider.attachedRigidbody != null ? collider.attachedRigidbody.transform : collider.transform; } }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        internal Rigidbody rigidbody;
        public Collider collider;
        public ContactPoint[] contacts;
        public Vector3 relativeVelocity;
        // As in Unity: the other side's rigidbody object if it has one, else the collider's.
        public GameObject gameObject { get { return rigidbody != null ? rigidbody.gameObject : collider.gameObject; } }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics
    {
        internal const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Cast(ray, maxDistance, DefaultRaycastLayers, null, out hitInfo); }

        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation, int layerMask)
        {
            Box(halfExtents, p => center + orientation * p, out Vector3 min, out Vector3 max);
            return Live().Where(c => InMask(c, layerMask) && Overlap(c, min, max)).ToArray();
        }

        /// <summary>The axis-aligned box around the 8 corners of a box of these half extents, mapped to the world.</summary>
        internal static void Box(Vector3 h, Func<Vector3, Vector3> toWorld, out Vector3 min, out Vector3 max)
        {
            min = Vector3.positiveInfinity; max = Vector3.negativeInfinity;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = toWorld(new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z));
                min = Vector3.Min(min, p); max = Vector3.Max(max, p);
            }
        }

        static bool InMask(Collider c, int mask) { return ((1 << c.gameObject.layer) & mask) != 0; }

        /// <summary>Enabled colliders on active objects; wheels are rays and have no box.</summary>
        static List<Collider> Live() { return Object.FindObjectsOfType<Collider>().Where(c => c.enabled && !(c is WheelCollider)).ToList(); }

        static bool Overlap(Collider c, Vector3 min, Vector3 max)
        {
            // Both boxes are world axis-aligned, so a rotated box counts as the larger box around
            // its corners, unlike Unity, which tests the oriented box itself.
            c.WorldBox(out Vector3 cmin, out Vector3 cmax);
            return cmin.x < max.x && min.x < cmax.x && cmin.y < max.y && min.y < cmax.y && cmin.z < max.z && min.z < cmax.z;
        }

        /// <summary>Slab test against every live box; the nearest hit within maxDistance. As in Unity, a ray does not hit a box it starts inside.</summary>
        internal static bool Cast(Ray ray, float maxDistance, int layerMask, Func<Collider, bool> accept, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.PositiveInfinity;
            foreach (Collider c in Live())
            {
                if (!InMask(c, layerMask) || (accept != null && !accept(c))) continue;
                c.WorldBox(out Vector3 min, out Vector3 max);
                if (Vector3.Max(min, Vector3.Min(max, ray.origin)) == ray.origin) continue;
                float near = 0f, far = maxDistance;
                bool miss = false;
                for (int a = 0; a < 3 && !miss; a++)
                {
                    float o = ray.origin[a], d = ray.direction[a];
                    if (d == 0f) { miss = o < min[a] || o > max[a]; continue; }
                    float t1 = (min[a] - o) / d, t2 = (max[a] - o) / d;
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                    miss = near > far;
                }
                if (miss || near >= best) continue;
                best = near;
                hitInfo = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
            }
            return hitInfo.collider != null;
        }

        // ---- the physics step, once a FixedUpdate ----
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hook() { Host.PhysicsStep = Step; }

        /// <summary>
        /// Only enter messages and trigger stay messages are sent, unlike Unity, which also sends
        /// OnCollisionStay, OnCollisionExit and OnTriggerExit. Bodies pass through each other with
        /// no contact response. A pair with no rigidbody on either side still gets messages here,
        /// which Unity does not send.
        /// </summary>
        static void Step()
        {
            // No gravity and no ground: a body moves only by the velocity the game gives it.
            foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
            {
                if (rb.isKinematic || rb.sleeping) continue;
                Vector3 v = rb.velocity * Time.fixedDeltaTime;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
                if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
                rb.transform.position += v;
            }

            List<Collider> live = Live();
            var alive = new HashSet<Collider>(live);
            touching.RemoveWhere(p => !alive.Contains(p.Item1) || !alive.Contains(p.Item2));
            // each box and body once a step (they don't move within it)
            var mins = new Vector3[live.Count];
            var maxs = new Vector3[live.Count];
            var bodies = new Rigidbody[live.Count];
            for (int i = 0; i < live.Count; i++) { live[i].WorldBox(out mins[i], out maxs[i]); bodies[i] = live[i].attachedRigidbody; }
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (bodies[i] != null && bodies[i] == bodies[j]) continue;
                    var pair = (a, b);
                    Vector3 min = mins[i], max = maxs[i], bmin = mins[j], bmax = maxs[j];
                    bool overlap = bmin.x < max.x && min.x < bmax.x && bmin.y < max.y && min.y < bmax.y && bmin.z < max.z && min.z < bmax.z;
                    if (!overlap) { touching.Remove(pair); continue; }
                    if (touching.Add(pair)) entered.Add(pair);
                }
            foreach (var (a, b) in entered)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerEnter", b);
                    Send(b, "OnTriggerEnter", a);
                }
                else
                {
                    Send(a, "OnCollisionEnter", Describe(a, b));
                    Send(b, "OnCollisionEnter", Describe(b, a));
                }
            }
            // as in Unity, OnTriggerStay each step for every pair touching a trigger
            foreach (var (a, b) in touching.ToList())
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerStay", b);
                    Send(b, "OnTriggerStay", a);
                }
        }

        /// <summary>The collision as self sees it: the other side, one contact on the other's box nearest self.</summary>
        static Collision Describe(Collider self, Collider other)
        {
            Vector3 centre = self.WorldCenter;
            Vector3 point = other.ClosestPointOnBounds(centre);
            Vector3 normal = (centre - point).normalized;
            if (normal == Vector3.zero) normal = Vector3.up;
            Rigidbody rs = self.attachedRigidbody, ro = other.attachedRigidbody;
            Vector3 relative = (ro != null ? ro.velocity : Vector3.zero) - (rs != null ? rs.velocity : Vector3.zero);
            return new Collision { rigidbody = ro, collider = other, contacts = new[] { new ContactPoint { point = point, normal = normal } }, relativeVelocity = relative };
        }

        static void Send(Collider to, string message, object arg)
        {
            if (to == null || !to.gameObject.activeInHierarchy) return;
            var targets = new List<GameObject> { to.gameObject };
            Rigidbody rb = to.attachedRigidbody;
            if (rb != null && rb.gameObject != to.gameObject) targets.Add(rb.gameObject);
            foreach (GameObject g in targets)
                foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
                    if (!mb.destroyed) Host.Call(mb, message, arg, true);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// With no enabled camera tagged MainCamera this stub falls back to the first camera found,
        /// unlike Unity, which gives null.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera[] cams = Object.FindObjectsOfType<Camera>();
                return cams.FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")) ?? cams.FirstOrDefault();
            }
        }

        /// <summary>
        /// Every camera is treated as orthographic with the whole screen as its viewport, unlike
        /// Unity, where perspective is the default and the camera's projection and viewport rect
        /// apply.
        /// </summary>
        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        /// <summary>Orthographic: screen x, y across the view around the camera, z along its forward.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Transform t = transform;
            return t.position + t.right * ((p.x - Screen.width / 2f) * UnitsPerPixel) + t.up * ((p.y - Screen.height / 2f) * UnitsPerPixel) + t.forward * p.z;
        }
        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Transform t = transform;
            Vector3 d = world - t.position;
            return new Vector3(Vector3.Dot(d, t.right) / UnitsPerPixel + Screen.width / 2f, Vector3.Dot(d, t.up) / UnitsPerPixel + Screen.height / 2f, Vector3.Dot(d, t.forward));
        }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.forward); }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 screen that code can assign, unlike Unity, where these read-only
        /// values give the real window size in pixels.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }
}
