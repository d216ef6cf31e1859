// Stand-in for UnityEngine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour and the inspector attributes): plain C#, no rendering. Messages are sent by name as
// Unity sends them; the frame loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in plain C#. A GameObject holds a component list whose first
    /// entry is its Transform. The Transform tree carries position and activity, and destroyed
    /// objects compare equal to null. Creation, destruction, activation and component changes are
    /// reported to Host, which drives messages and coroutines. Cloner builds Instantiate copies and
    /// remaps references so they point into the clone.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    /// <summary>
    /// These constructors discard the header, space height, range bounds, tooltip and required
    /// type, whereas Unity's attributes keep them in public fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public class Object
    {
        string nameValue;
        public virtual string name { get { return nameValue; } set { nameValue = value; } }
        internal bool destroyed;
        /// <summary>A blank stand-in for missing scene content (see Host's placeholder rules).</summary>
        public bool isPlaceholder;

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && IsNull(this)); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null, null, false); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Cloner.Clone(original, position, rotation, null, true); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Cloner.Clone(original, position, rotation, parent, true); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, null, null, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Cloner.Clone(original, null, null, parent, worldPositionStays); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation, null, true); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.ScheduleDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            if (go != null) Host.KeepOnLoad(go.transform.root.gameObject);
        }
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Host.LiveObjects(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            Object[] found = Host.LiveObjects(type).ToArray();
            Array typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }
        public static Object FindObjectOfType(Type type) { return Host.LiveObjects(type).FirstOrDefault(); }
    }

    static class RuntimeHelpers
    {
        public static int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal string scene;
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when a tag that is not defined
        /// in the project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            scene = Host.SceneForNewObjects;
            Attach(new Transform());
            Host.AddRoot(this);
            foreach (Type ct in components) AddComponent(ct);
        }
        internal GameObject(string name, bool placeholder) : this(name) { isPlaceholder = placeholder; }

        /// <summary>Unity makes a component without asking for a parameterless constructor.</summary>
        internal static object Create(Type type)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (type.GetConstructor(any, null, Type.EmptyTypes, null) != null) return Activator.CreateInstance(type, true);
            object o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            Type t = type.BaseType;
            while (t.GetConstructor(any, null, Type.EmptyTypes, null) == null) t = t.BaseType;
            t.GetConstructor(any, null, Type.EmptyTypes, null).Invoke(o, null);
            return o;
        }
        internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfValue || destroyed) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool wasActive = activeInHierarchy;
            activeSelfValue = value;
            bool isActive = activeInHierarchy;
            if (wasActive != isActive) Host.ActiveChanged(this, isActive);
        }
        public bool CompareTag(string t) { return tag == t; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Create(type);
            Attach(c);
            Host.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // On a placeholder object, a missing non-abstract engine component is created and
            // attached, where Unity would return null.
            if (isPlaceholder && !destroyed && typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(Object).Assembly && !type.IsAbstract)
                return AddComponent(type);
            return null;
        }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(transform, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            list.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children.ToArray()) Collect(child, includeInactive, list);
        }
        /// <summary>
        /// This stub does not check the activity of the object or its parents, while Unity's
        /// overload without includeInactive returns only components on active objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponents<T>().FirstOrDefault();
                if (c != null) return c;
            }
            return default(T);
        }
        public void SendMessage(string methodName) { foreach (var mb in GetComponents<MonoBehaviour>()) Host.Send(mb, methodName); }
        public void SendMessage(string methodName, object value) { foreach (var mb in GetComponents<MonoBehaviour>()) Host.Send(mb, methodName, value); }

        /// <summary>Finds an active object by name, or by a path "a/b/c" from a root.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject root in Host.Roots())
            {
                if (parts.Length > 1)
                {
                    if (root.name != parts[0] || !root.activeInHierarchy) continue;
                    Transform t = root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                else
                {
                    GameObject g = FindActive(root.transform, name);
                    if (g != null) return g;
                }
            }
            return null;
        }
        static GameObject FindActive(Transform t, string name)
        {
            if (!t.gameObject.activeInHierarchy) return null;
            if (t.name == name) return t.gameObject;
            foreach (Transform c in t.children)
            {
                GameObject g = FindActive(c, name);
                if (g != null) return g;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectValue;
        public GameObject gameObject { get { return gameObjectValue; } internal set { gameObjectValue = value; } }
        public Transform transform { get { return gameObjectValue.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObjectValue != null ? gameObjectValue.name : base.name; } set { if (gameObjectValue != null) gameObjectValue.name = value; else base.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public bool CompareTag(string t) { return gameObject.CompareTag(t); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentValue != null) t = t.parentValue; return t; } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            if (parentValue != null) parentValue.children.Remove(this); else Host.RemoveRoot(gameObject);
            parentValue = p;
            if (p != null) p.children.Add(this); else Host.AddRoot(gameObject);
            // Only world position and rotation are restored and localScale is kept as it was,
            // whereas Unity also adjusts the local scale to keep the world scale.
            if (worldPositionStays) { position = pos; rotation = rot; }
            bool isActive = gameObject.activeInHierarchy;
            if (wasActive != isActive) Host.ActiveChanged(gameObject, isActive);
        }
        public Transform GetChild(int index)
        {
            if (destroyed) throw new MissingReferenceException("The object of type 'Transform' has been destroyed but you are still trying to access it.");
            // On a placeholder, an index past the end creates blank children, named by their
            // index, until that index exists. Unity throws for any out-of-range index.
            if (index >= children.Count && gameObject.isPlaceholder && index >= 0)
                while (children.Count <= index) new GameObject(children.Count.ToString(), true).transform.SetParent(this, false);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public Vector3 position
        {
            get { return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition); }
            set { localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
            set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
        }
        public Vector3 lossyScale { get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentValue == null ? local : parentValue.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 local = parentValue == null ? world : parentValue.InverseTransformPoint(world);
            Vector3 v = Quaternion.Inverse(localRotation) * (local - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Translate(Vector3 t) { Translate(t, Space.Self); }
        public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.Self ? TransformDirection(t) : t; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (relativeTo == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 up)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, up);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (gameObject != null && gameObject.activeInHierarchy) Host.EnabledChanged(this, value);
            }
        }
    }

    public class Coroutine { internal IEnumerator routine; internal bool done, endOfFrame; internal MonoBehaviour owner; internal float resumeAt; internal object waitFor; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Host.Invocation> invokes = new List<Host.Invocation>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public void Invoke(string methodName, float time) { invokes.Add(new Host.Invocation { method = methodName, due = Time.time + time, repeat = -1f }); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new Host.Invocation { method = methodName, due = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
        public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }
        public bool IsInvoking() { return invokes.Count > 0; }
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, null, true)); }
        public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in coroutines) if (c.routine == routine) c.done = true; }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        /// <summary>
        /// This stops any coroutine whose iterator type name contains the method name in angle
        /// brackets, including ones started from an IEnumerator. Unity's string overload stops only
        /// coroutines that were started by name.
        /// </summary>
        public void StopCoroutine(string methodName) { foreach (Coroutine c in coroutines) if (c.routine.GetType().Name.Contains("<" + methodName + ">")) c.done = true; }
        public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; }
        public static void print(object message) { Debug.Log(message); }
    }

    public class UnityException : Exception { public UnityException(string message) : base(message) { } }
    public class MissingReferenceException : Exception { public MissingReferenceException(string message) : base(message) { } }

    /// <summary>Instantiate: clones an object's hierarchy and components; references inside the clone point into the clone.</summary>
    static class Cloner
    {
        public static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component oc ? oc.gameObject : original as GameObject;
            if (source == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>(), true);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            List<Component> created = new List<Component>();
            GameObject clone;
            using (Host.Deferring())
            {
                clone = CloneTree(source, map, created);
                clone.name = source.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component src && !(src is Transform)) CopyFields(src, pair.Value, map, src.GetType().Assembly == typeof(Object).Assembly);
                if (parent != null) clone.transform.SetParent(parent, worldPositionStays && position == null);
                if (position != null) { clone.transform.position = position.Value; clone.transform.rotation = rotation.Value; }
            }
            return original is Component ? map[original] : clone;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> created)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, isPlaceholder = src.isPlaceholder };
            go.activeSelfValue = src.activeSelfValue;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)GameObject.Create(c.GetType());
                if (c is Behaviour b) ((Behaviour)nc).enabledValue = b.enabledValue;
                go.Attach(nc);
                map[c] = nc;
                created.Add(nc);
                Host.ComponentAdded(nc);
            }
            foreach (Transform child in src.transform.children)
                CloneTree(child.gameObject, map, created).transform.SetParent(go.transform, false);
            return go;
        }

        static readonly HashSet<Type> EngineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(GameObject) };

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, bool all)
        {
            for (Type t = src.GetType(); t != null && !EngineBases.Contains(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!all && !Host.IsSerialized(f)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return o != null && map.TryGetValue(o, out Object m) ? m : value;
            if (value is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Other values, including instances of plain serializable classes, pass through as the
            // same reference, so the original and the clone share them. Unity gives the clone its
            // own copies.
            return value;
        }
    }
}
