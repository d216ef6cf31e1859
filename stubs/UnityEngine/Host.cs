// Stand-in for the Unity player loop: scenes built by host-registered builders, the placeholder
// rules for missing scene content, MonoBehaviour messages by name, Invoke, coroutines and
// Destroy, played one frame (0.02 s) at a time by the host (examples/Play or a test).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const string DontDestroyScene = "DontDestroyOnLoad";
        internal class Invocation { public string method; public float due; public float repeat; }
        class Pending { public string scene; public bool additive; public AsyncOperation op; }

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly List<Component> deferred = new List<Component>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<GameObject, List<GameObject>> placeholdersOf = new Dictionary<GameObject, List<GameObject>>();
        static readonly List<Pending> loads = new List<Pending>();
        static readonly List<KeyValuePair<float, Action>> later = new List<KeyValuePair<float, Action>>();
        static int deferDepth;
        static string building;

        /// <summary>Scene builders, by scene name, registered by the host.</summary>
        public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();
        /// <summary>How many blanks an array field (by field name) gets when a scene is built.</summary>
        public static readonly Dictionary<string, int> ArraySizes = new Dictionary<string, int>();
        /// <summary>Exceptions and errors since the last Reset (the host prints each once).</summary>
        public static readonly List<string> Errors = new List<string>();
        public static string ActiveScene { get; private set; } = "";
        internal static string SceneForNewObjects { get { return building ?? ActiveScene; } }
        /// <summary>Called once a FixedUpdate, after the scripts' FixedUpdate (the physics step).</summary>
        internal static Action PhysicsStep;

        public static void Register(string scene, Action builder) { Builders[scene] = builder; }

        /// <summary>Forgets every object and scene (a fresh player); PlayerPrefs stay on disk.</summary>
        public static void Reset()
        {
            foreach (GameObject g in roots.ToList()) DestroyNow(g);
            roots.Clear(); components.Clear(); deferred.Clear(); destroyQueue.Clear(); placeholdersOf.Clear(); loads.Clear(); later.Clear();
            Errors.Clear(); ActiveScene = ""; building = null; deferDepth = 0;
            Time.Reset(); Input.EndFrame();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        // ---- objects ----
        internal static void AddRoot(GameObject g) { if (!roots.Contains(g)) roots.Add(g); }
        internal static void RemoveRoot(GameObject g) { roots.Remove(g); }
        internal static IEnumerable<GameObject> Roots() { return roots.Where(g => !g.destroyed).ToList(); }
        internal static IEnumerable<GameObject> AllObjects()
        {
            var all = new List<GameObject>();
            foreach (GameObject r in Roots()) Walk(r.transform, all);
            return all;
        }
        static void Walk(Transform t, List<GameObject> all) { all.Add(t.gameObject); foreach (Transform c in t.children) Walk(c, all); }
        internal static IEnumerable<Object> LiveObjects(Type type)
        {
            if (type == typeof(GameObject)) return AllObjects().Where(g => g.activeInHierarchy).Cast<Object>();
            return components.Where(c => !c.destroyed && type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy).Cast<Object>();
        }

        /// <summary>A blank placeholder object for scene content the game looks up (the placeholder rules apply to it).</summary>
        public static GameObject Blank(string name) { return new GameObject(name, true); }

        /// <summary>Finds an object by name or path from a root, inactive ones included.</summary>
        public static GameObject FindAny(string path)
        {
            foreach (GameObject g in AllObjects()) if (g.name == path) return g;
            foreach (GameObject root in Roots())
            {
                if (!path.StartsWith(root.name + "/")) continue;
                Transform t = root.transform.Find(path.Substring(root.name.Length + 1));
                if (t != null) return t.gameObject;
            }
            return null;
        }

        internal sealed class Deferral : IDisposable { public void Dispose() { if (--deferDepth == 0) FlushDeferred(); } }
        internal static IDisposable Deferring() { deferDepth++; return new Deferral(); }
        static void FlushDeferred()
        {
            List<Component> now = deferred.ToList();
            deferred.Clear();
            foreach (Component c in now) Activate(c);
        }

        internal static void ComponentAdded(Component c)
        {
            components.Add(c);
            if (deferDepth > 0) deferred.Add(c); else Activate(c);
        }

        static void Activate(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabledValue && !mb.destroyed) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToList())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (deferDepth > 0) { if (active && !deferred.Contains(c)) deferred.Add(c); continue; }
                if (active) Activate(mb);
                else
                {
                    foreach (Coroutine co in mb.coroutines) co.done = true;
                    if (mb.enabledValue && mb.awoken) Call(mb, "OnDisable");
                }
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelfValue) ActiveChanged(child.gameObject, active);
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (!(b is MonoBehaviour mb) || deferDepth > 0) return;
            if (enabled) Activate(mb); else if (mb.awoken) Call(mb, "OnDisable");
        }

        /// <summary>Runs an outside service's answer after t seconds (unscaled), as a callback from the device would.</summary>
        internal static void After(float t, Action a) { later.Add(new KeyValuePair<float, Action>(Time.unscaledTime + t, a)); }

        internal static void ScheduleDestroy(Object obj, float t) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyComponent(c, go.activeInHierarchy);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform); else roots.Remove(go);
                go.destroyed = true;
                placeholdersOf.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c) { DestroyComponent(c, c.gameObject.activeInHierarchy); c.gameObject.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c is MonoBehaviour mb && mb.awoken)
            {
                if (active && mb.enabledValue) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
                mb.invokes.Clear();
                foreach (Coroutine co in mb.coroutines) co.done = true;
            }
            c.destroyed = true;
            components.Remove(c);
        }

        internal static void KeepOnLoad(GameObject root)
        {
            root.scene = DontDestroyScene;
            foreach (GameObject g in AllObjectsUnder(root))
                if (placeholdersOf.TryGetValue(g, out List<GameObject> blanks)) foreach (GameObject b in blanks) b.scene = DontDestroyScene;
        }
        static List<GameObject> AllObjectsUnder(GameObject root) { var all = new List<GameObject>(); Walk(root.transform, all); return all; }

        // ---- messages ----
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        static MethodInfo Find(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            if (methods.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
                if (m != null) break;
            }
            methods[key] = m;
            return m;
        }

        /// <summary>Sends a message by name, as Unity does; an exception is reported and the game goes on.</summary>
        internal static object Call(MonoBehaviour mb, string name, object arg = null, bool withArg = false)
        {
            MethodInfo m = Find(mb.GetType(), name, withArg ? 1 : 0);
            if (m == null && withArg) m = Find(mb.GetType(), name, 0);
            if (m == null) return null;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { Convert(arg, m.GetParameters()[0].ParameterType) } : null);
                if (result is IEnumerator routine && (name == "Start" || name == "OnEnable")) StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (Exception e) { Report(e); }
            return null;
        }
        static object Convert(object arg, Type to)
        {
            if (arg == null || to.IsInstanceOfType(arg)) return arg;
            return System.Convert.ChangeType(arg, to, System.Globalization.CultureInfo.InvariantCulture);
        }
        internal static void Send(MonoBehaviour mb, string name) { Call(mb, name); }
        internal static void Send(MonoBehaviour mb, string name, object arg) { Call(mb, name, arg, true); }
        public static void Report(Exception e) { Errors.Add(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

        /// <summary>Calls a public method of a script by name with an optional argument (what a Button's editor-set On Click does).</summary>
        public static object CallPublic(MonoBehaviour mb, string name, object arg, bool withArg)
        {
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (withArg ? 1 : 0));
            if (m == null) throw new MissingMethodException(mb.GetType().Name, name);
            try { return m.Invoke(mb, withArg ? new[] { Convert(arg, m.GetParameters()[0].ParameterType) } : null); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            var co = new Coroutine { routine = routine, owner = mb };
            if (routine == null) { co.done = true; return co; }
            if (!mb.gameObject.activeInHierarchy)
            {
                Report(new UnityException("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!"));
                co.done = true;
                return co;
            }
            mb.coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co.resumeAt = -1f; co.waitFor = null; co.endOfFrame = false;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { co.done = true; return; }
            object y = co.routine.Current;
            if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
            else if (y is WaitForEndOfFrame) co.endOfFrame = true;
            else if (y is IEnumerator nested) co.waitFor = StartCoroutine(co.owner, nested);
            else if (y is Coroutine || y is AsyncOperation) co.waitFor = y;
        }

        static bool Ready(Coroutine co)
        {
            if (co.done || co.endOfFrame) return false;
            if (co.waitFor is Coroutine c) return c.done;
            if (co.waitFor is AsyncOperation op) return op.isDone;
            return co.resumeAt <= Time.time + Time.Epsilon;
        }

        // ---- the frame ----
        static List<MonoBehaviour> Live() { return components.OfType<MonoBehaviour>().ToList(); }
        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabledValue && mb.gameObject.activeInHierarchy; }

        /// <summary>Plays one frame: Start, FixedUpdate and physics, Update, Invoke and coroutines, LateUpdate, end of frame.</summary>
        public static void Frame()
        {
            Time.Advance();
            foreach (MonoBehaviour mb in Live())
                if (!mb.started && Runs(mb)) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate and PhysicsStep run exactly once a frame whenever timeScale is above
            // zero, unlike Unity, which runs FixedUpdate zero or more times a frame as scaled time
            // passes fixedDeltaTime.
            if (Time.timeScale > 0f)
            {
                foreach (MonoBehaviour mb in Live()) if (Runs(mb) && mb.started) Call(mb, "FixedUpdate");
                PhysicsStep?.Invoke();
            }
            foreach (MonoBehaviour mb in Live()) if (Runs(mb) && mb.started) Call(mb, "Update");
            foreach (MonoBehaviour mb in Live())
            {
                foreach (Invocation inv in mb.invokes.ToList())
                {
                    if (inv.due > Time.time + Time.Epsilon || mb.destroyed || !mb.invokes.Contains(inv)) continue;
                    if (inv.repeat > 0f) inv.due += inv.repeat; else mb.invokes.Remove(inv);
                    Call(mb, inv.method);
                }
                foreach (Coroutine co in mb.coroutines.ToList()) if (Ready(co)) Step(co);
            }
            foreach (var l in later.ToList())
                if (l.Key <= Time.unscaledTime + Time.Epsilon)
                {
                    later.Remove(l);
                    try { l.Value(); } catch (Exception e) { Report(e); }
                }
            foreach (MonoBehaviour mb in Live()) if (Runs(mb) && mb.started) Call(mb, "LateUpdate");
            foreach (MonoBehaviour mb in Live())
            {
                foreach (Coroutine co in mb.coroutines.ToList()) if (co.endOfFrame && !co.done) Step(co);
                mb.coroutines.RemoveAll(c => c.done);
            }
            foreach (var d in destroyQueue.ToList())
                if (d.Value <= Time.time + Time.Epsilon) { destroyQueue.Remove(d); DestroyNow(d.Key); }
            ProcessLoads();
            Input.EndFrame();
        }

        // ---- scenes ----
        internal static AsyncOperation RequestLoad(string scene, bool additive)
        {
            var op = new AsyncOperation();
            loads.Add(new Pending { scene = scene, additive = additive, op = op });
            return op;
        }

        /// <summary>Loads the scenes the game asked for (Unity does so at the end of the frame).</summary>
        public static void ProcessLoads()
        {
            while (loads.Count > 0)
            {
                Pending p = loads[0];
                loads.RemoveAt(0);
                if (!Builders.TryGetValue(p.scene, out Action builder))
                {
                    Errors.Add("Scene '" + p.scene + "' has no builder yet: it can't be loaded.");
                    continue;
                }
                if (!p.additive)
                {
                    foreach (GameObject g in roots.ToList()) if (g.scene != DontDestroyScene) DestroyNow(g);
                    ActiveScene = p.scene;
                }
                Build(p.scene, builder);
                p.op.isDone = true;
            }
        }

        internal static void Unload(string scene)
        {
            foreach (GameObject g in roots.ToList()) if (g.scene == scene) DestroyNow(g);
        }

        static void Build(string scene, Action builder)
        {
            string before = building;
            building = scene;
            ArraySizes.Clear();
            int first = components.Count;
            using (Deferring())
            {
                try { builder(); }
                catch (Exception e) { Report(e); }
                foreach (MonoBehaviour mb in components.Skip(first).OfType<MonoBehaviour>().ToList()) FillPlaceholders(mb);
                building = before;
            }
        }

        // ---- placeholders ----
        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }
        static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

        /// <summary>
        /// Serialized fields the builder left null are filled. Engine-type Object references and
        /// array elements get new placeholder objects, where Unity leaves an unassigned reference
        /// null. Strings become empty and lists become new, empty lists. Arrays get as many blanks
        /// as ArraySizes gives for the field name, zero by default. Plain serializable classes are
        /// created and filled in turn.
        /// </summary>
        static void FillPlaceholders(object owner, GameObject ownerObject = null, int depth = 0)
        {
            if (depth > 3) return;
            GameObject self = ownerObject ?? ((Component)owner).gameObject;
            for (Type t = owner.GetType(); t != null && !IsEngineType(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f)) continue;
                    object value = f.GetValue(owner);
                    if (value is Object o && !ReferenceEquals(o, null)) continue;
                    if (value != null && !(value is Object)) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(owner, "");
                    else if (ft.IsArray)
                    {
                        Type et = ft.GetElementType();
                        ArraySizes.TryGetValue(f.Name, out int n);
                        Array a = Array.CreateInstance(et, n);
                        for (int i = 0; i < n; i++) a.SetValue(Blank(et, f.Name + i, self, depth), i);
                        f.SetValue(owner, a);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(owner, Activator.CreateInstance(ft));
                    else if (typeof(Object).IsAssignableFrom(ft) ? IsEngineType(ft) : ft.IsClass && (IsEngineType(ft) || ft.IsSerializable))
                        f.SetValue(owner, Blank(ft, f.Name, self, depth));
                }
        }

        static object Blank(Type type, string name, GameObject owner, int depth)
        {
            if (typeof(Object).IsAssignableFrom(type) && !IsEngineType(type)) return null;
            if (type.IsAbstract || type.IsInterface || (type.IsValueType)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                var go = new GameObject(name, true);
                if (!placeholdersOf.TryGetValue(owner, out List<GameObject> list)) placeholdersOf[owner] = list = new List<GameObject>();
                list.Add(go);
                if (owner.scene == DontDestroyScene) go.scene = DontDestroyScene;
                if (type == typeof(GameObject)) return go;
                if (type == typeof(Transform)) return go.transform;
                return go.AddComponent(type);
            }
            if (type.GetConstructor(Type.EmptyTypes) == null) return null;
            object blank = Activator.CreateInstance(type);
            if (blank is Object ob) { ob.name = name; ob.isPlaceholder = true; }
            else if (!IsEngineType(type)) FillPlaceholders(blank, owner, depth + 1);
            return blank;
        }
    }

    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForEndOfFrame { }
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress is only 0 or 1 and jumps when ProcessLoads finishes the scene, while Unity
        /// reports values in between during a load.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
    }

    public static class Time
    {
        public const float Step = 0.02f;
        public static float timeScale = 1f;
        internal const float Epsilon = 0.0001f;
        static double now, unscaledNow;
        public static float time { get { return (float)now; } }
        /// <summary>
        /// A fixed 0.02 s a frame times timeScale, unlike Unity, whose deltaTime follows real frame
        /// time.
        /// </summary>
        public static float deltaTime { get { return Step * timeScale; } }
        /// <summary>
        /// Writing this changes nothing in the frame loop, which steps by Step, where in Unity it
        /// sets the FixedUpdate interval.
        /// </summary>
        public static float fixedDeltaTime = Step;
        public static float unscaledTime { get { return (float)unscaledNow; } }
        public static int frameCount { get; private set; }
        internal static void Advance() { frameCount++; now += (double)Step * timeScale; unscaledNow += Step; }
        internal static void Reset() { now = 0; unscaledNow = 0; frameCount = 0; timeScale = 1f; }
    }
}
