// Stand-in for the Unity engine (not rebuilt): the host that loads scenes and prefabs, runs the
// frames and feeds the pointer. The example and the tests drive it; the game never calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// The screen is a fixed 960 by 640 pixels, where Unity takes its size from the window or
        /// device.
        /// </summary>
        public const int ScreenWidth = 960, ScreenHeight = 640;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static string pendingLevel;
        internal static bool loading, buildingPrefab;
        internal static float time, deltaTime, fixedTime;

        /// <summary>Everything the engine prints (log lines, sounds, scene loads), also written to the console.</summary>
        public static readonly List<string> Printed = new List<string>();
        public static bool Echo = true;
        public static bool QuitRequested { get; internal set; }
        public static string LoadedScene { get; internal set; } = "";

        public static void Print(string line)
        {
            Printed.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;
        /// <summary>The prefab is built once, on its first load, as a template outside the scene.</summary>
        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabBuilders[path] = build; prefabs.Remove(path); }

        internal static GameObject Prefab(string path)
        {
            if (prefabs.TryGetValue(path, out var p)) return p;
            if (!prefabBuilders.TryGetValue(path, out var build)) return null;
            return prefabs[path] = BuildPrefab(build);
        }

        /// <summary>Builds a template outside the scene: never updated, never found, only copied.</summary>
        public static GameObject BuildPrefab(Func<GameObject> build)
        {
            bool was = buildingPrefab;
            buildingPrefab = true;
            try { return build(); }
            finally { buildingPrefab = was; }
        }

        /// <summary>Starts afresh: no objects, time zero, input released.</summary>
        public static void Reset()
        {
            foreach (var g in Live().Where(g => g.transform.parent == null).ToList()) Kill(g);
            objects.Clear(); coroutines.Clear(); doomed.Clear(); Printed.Clear();
            pendingLevel = null; time = deltaTime = fixedTime = 0; QuitRequested = false; LoadedScene = "";
            Application.platform = RuntimePlatform.LinuxPlayer;
            Input.Reset();
        }

        /// <summary>Destroys what is not kept, builds the scene, then wakes every active component.</summary>
        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var g in Live().Where(g => g.transform.parent == null && !g.keep).ToList()) Kill(g);
            Print("[scene] " + name);
            LoadedScene = name;
            loading = true;
            int first = objects.Count;
            try { build(); }
            finally { loading = false; }
            foreach (var g in objects.Skip(first).Where(g => g.transform.parent == null).ToList())
                if (g.activeInHierarchy) Wake(g);
        }
        internal static void RequestLoad(string name) => pendingLevel = name;

        internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed);

        internal static void Wake(GameObject g)
        {
            foreach (var t in g.transform.Hierarchy().ToList())
                if (t.gameObject.activeInHierarchy)
                    foreach (var c in t.gameObject.components.ToList()) AwakeComponent(c);
        }
        internal static void AwakeComponent(Component c)
        {
            if (c is MonoBehaviour m && !m.awoken && !m.destroyed)
            {
                m.awoken = true;
                Call(m, "Awake");
            }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        /// <summary>The most derived method of that name, any visibility, with that many parameters.</summary>
        internal static MethodInfo FindMethod(Type t, string name, int args)
        {
            if (methods.TryGetValue((t, name, args), out var m)) return m;
            for (Type k = t; k != null && m == null; k = k.BaseType)
                m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(t, name, args)] = m;
        }
        static void Call(MonoBehaviour c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m != null) Invoke(c, m, null, name);
        }
        /// <summary>Calls the method; one that returns an IEnumerator runs on as a coroutine.</summary>
        static void Invoke(MonoBehaviour c, MethodInfo m, object[] args, string name)
        {
            if (Run(() => m.Invoke(c, args)) is IEnumerator e) StartCoroutine(c, e, name);
        }
        /// <summary>As Unity: a script's exception is logged and the frame goes on.</summary>
        static object Run(Func<object> f)
        {
            try { return f(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Print("EXCEPTION " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace?.Split('\n')[0]);
                return null;
            }
        }

        /// <summary>Calls the method on each component that has it, with the argument or with none.</summary>
        internal static bool Send(GameObject g, string method, object arg, SendMessageOptions options)
        {
            bool any = false;
            if (g.activeInHierarchy)
                foreach (var c in g.components.ToList())
                {
                    if (c.destroyed || !(c is MonoBehaviour)) continue;
                    MethodInfo m = arg != null ? FindMethod(c.GetType(), method, 1) : null;
                    if (m != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) m = null;
                    object[] args = null;
                    if (m != null) args = new[] { arg };
                    else if ((m = FindMethod(c.GetType(), method, 0)) == null
                        && (m = FindMethod(c.GetType(), method, 1)) != null) args = new object[] { null };
                    if (m == null) continue;
                    any = true;
                    Invoke((MonoBehaviour)c, m, args, method);
                }
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + method + " has no receiver! (" + g.name + ")");
            return any;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var c = new Coroutine { routine = routine, name = name, owner = owner };
            coroutines.Add(c);
            Step(c);
            return c;
        }
        static void Step(Coroutine c)
        {
            if (c.done) return;
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            if (!(bool)(Run(() => c.routine.MoveNext()) ?? false)) { c.done = true; return; }
            object y = c.routine.Current;
            c.waitUntil = y is WaitForSeconds w ? time + w.seconds : time + 1e-6f;
            c.waitFor = y as Coroutine;
        }
        internal static void StopCoroutines(GameObject g)
        {
            foreach (var c in coroutines.Where(c => IsUnder(c.owner.transform, g))) c.done = true;
        }
        static bool IsUnder(Transform t, GameObject g)
        {
            for (; t != null; t = t.parent) if (t.gameObject == g) return true;
            return false;
        }

        internal static void Destroy(Object o, float t)
        {
            if (o != null) doomed.Add((o, time + t));
        }
        static void Kill(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var tr in g.transform.Hierarchy().Reverse().ToList())
                {
                    foreach (var c in tr.gameObject.components.ToList()) KillComponent(c);
                    tr.gameObject.destroyed = true;
                }
                g.transform.parent?.children.Remove(g.transform);
                objects.RemoveAll(x => x.destroyed);
            }
            else if (o is Component c && !(c is Transform))
            {
                KillComponent(c);
                c.gameObject.components.Remove(c);
            }
        }
        static void KillComponent(Component c)
        {
            if (c.destroyed) return;
            c.destroyed = true;
            if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
        }

        /// <summary>Copies the object and its children; references inside the copy point into the copy.</summary>
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            GameObject copy;
            bool wasLoading = loading;
            loading = true;
            try
            {
                copy = CopyTree(src.transform, null, map).gameObject;
                copy.name = src.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, pair.Value, map);
            }
            finally { loading = wasLoading; }
            copy.transform.localPosition = position ?? src.transform.position;
            copy.transform.localRotation = rotation ?? src.transform.rotation;
            copy.transform.localScale = src.transform.lossyScale;
            if (!copy.template && copy.activeInHierarchy && !loading) Wake(copy);
            return original is GameObject ? copy : (Object)map[original];
        }
        static Transform CopyTree(Transform src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name) { tag = src.gameObject.tag, active = src.gameObject.active };
            map[src.gameObject] = g;
            map[src] = g.transform;
            if (parent != null) { g.transform.parent = parent; }
            g.transform.localPosition = src.localPosition;
            g.transform.localRotation = src.localRotation;
            g.transform.localScale = src.localScale;
            foreach (var c in src.gameObject.components)
                if (!(c is Transform) && !c.destroyed) map[c] = g.AddComponent(c.GetType());
            foreach (var child in src.children) CopyTree(child, g.transform, map);
            return g.transform;
        }
        static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly) yield return f;
        }
        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            if (src is Component c && !(src is MonoBehaviour))
            {
                // An engine component: all its state, then its own fix-ups.
                for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(dst, CopyValue(f.GetValue(src), map));
                ((Component)dst).AfterCopy();
                return;
            }
            foreach (var f in SerializedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            Type t = v.GetType();
            if (v is Array a)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), map), i);
                return r;
            }
            if (v is IList l && t.IsGenericType)
            {
                var r = (IList)Activator.CreateInstance(t);
                foreach (var x in l) r.Add(CopyValue(x, map));
                return r;
            }
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute)) && t.Assembly != typeof(object).Assembly)
            {
                object r = Activator.CreateInstance(t, true);
                CopyFields(v, r, map);
                return r;
            }
            return v;
        }

        /// <summary>One frame of dt seconds: Start, FixedUpdate, Update, invokes, coroutines,
        /// animators, LateUpdate, then what is due to be destroyed and a requested level load.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            deltaTime = dt;
            time += dt;
            Input.BeginFrame();
            foreach (var m in Behaviours().Where(m => !m.started).ToList())
                if (Alive(m)) { m.started = true; Call(m, "Start"); }
            while (fixedTime + Time.fixedDeltaTime <= time)
            {
                fixedTime += Time.fixedDeltaTime;
                foreach (var m in Behaviours().ToList()) if (Alive(m)) Call(m, "FixedUpdate");
                foreach (var r in Components<Rigidbody2D>()) r.Step(Time.fixedDeltaTime);
            }
            foreach (var m in Behaviours().ToList()) if (Alive(m) && m.started) Call(m, "Update");
            foreach (var m in Behaviours().ToList())
            {
                foreach (var inv in m.invokes.Where(i => i.at <= time).ToList())
                {
                    m.invokes.Remove(inv);
                    // A due invoke is sent to every component on the object that has the method,
                    // not only to the script that called Invoke as in Unity.
                    if (!m.destroyed && m.gameObject.activeInHierarchy) Send(m.gameObject, inv.name, null, SendMessageOptions.DontRequireReceiver);
                }
            }
            foreach (var c in coroutines.ToList())
                if (!c.done && c.waitUntil <= time && (c.waitFor == null || c.waitFor.done)) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var a in Components<Animator>()) a.Step(dt);
            foreach (var p in Components<ParticleSystem>()) p.Step(dt);
            foreach (var s in Components<AudioSource>()) s.Step(dt);
            foreach (var m in Behaviours().ToList()) if (Alive(m) && m.started) Call(m, "LateUpdate");
            SendVisibility(Camera.main);
            foreach (var d in doomed.Where(d => d.at <= time + 1e-6f).ToList()) { doomed.Remove(d); Kill(d.obj); }
            if (pendingLevel != null) { string l = pendingLevel; pendingLevel = null; LoadScene(l); }
        }
        /// <summary>As Unity renders: OnBecameVisible / OnBecameInvisible to an object whose renderer
        /// enters or leaves the camera's view.</summary>
        static void SendVisibility(Camera cam)
        {
            if (cam == null) return;
            foreach (var r in Live().SelectMany(g => g.components).OfType<Renderer>().ToList())
            {
                bool seen = !r.destroyed && r.enabled && r.gameObject.activeInHierarchy && cam.Sees(r.bounds);
                if (seen == r.isVisible) continue;
                r.isVisible = seen;
                Send(r.gameObject, seen ? "OnBecameVisible" : "OnBecameInvisible", null, SendMessageOptions.DontRequireReceiver);
            }
        }
        static bool Alive(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;
        static IEnumerable<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components).OfType<MonoBehaviour>();
        static List<T> Components<T>() where T : Component =>
            Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().Where(c => !c.destroyed).ToList();

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f && !QuitRequested; t += 1f / 60f) Frame();
        }

        /// <summary>Every live object, for a look at the scene.</summary>
        public static IEnumerable<GameObject> Objects => Live().ToList();

        /// <summary>World point to screen pixels through the main camera.</summary>
        public static Vector3 WorldToScreen(Vector3 w)
        {
            Camera cam = Camera.main;
            float h = cam.orthographicSize, wdt = h * cam.aspect;
            Vector3 c = cam.transform.position;
            return new Vector3((w.x - c.x + wdt) / (2 * wdt) * ScreenWidth, (w.y - c.y + h) / (2 * h) * ScreenHeight, 0);
        }
    }

    public static class Time
    {
        public static float time => Host.time;
        public static float deltaTime => Host.deltaTime;
        /// <summary>
        /// A fixed 0.02 that cannot be set, where Unity lets scripts and settings change it.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        /// <summary>
        /// Game time, not wall-clock time as in Unity: frames the host runs take no real time.
        /// </summary>
        public static float realtimeSinceStartup => Host.time;
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, IPhonePlayer, Android }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape }
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        static bool held, wasHeld;
        static Vector3 pointer;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysNow = new HashSet<KeyCode>();
        internal static void Reset() { held = wasHeld = false; keys.Clear(); keysNow.Clear(); }
        internal static void BeginFrame()
        {
            keysNow.Clear();
            keysNow.UnionWith(keys);
            keys.Clear();
        }
        /// <summary>Host side: where the pointer is, in screen pixels, and whether the button is down.</summary>
        public static void SetPointer(Vector3 screen, bool down)
        {
            wasHeld = held;
            held = down;
            pointer = screen;
        }
        /// <summary>Host side: a key pressed for the next frame.</summary>
        public static void PressKey(KeyCode k) => keys.Add(k);

        public static Vector3 mousePosition => pointer;
        /// <summary>
        /// Only button 0 exists, and its state comes from SetPointer, so the other buttons never
        /// report a press.
        /// </summary>
        public static bool GetMouseButtonDown(int b) => b == 0 && held && !wasHeld;
        public static bool GetMouseButton(int b) => b == 0 && held;
        public static bool GetMouseButtonUp(int b) => b == 0 && !held && wasHeld;
        /// <summary>
        /// A key given to PressKey reads as down for exactly one frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode k) => keysNow.Contains(k);
        /// <summary>
        /// There is no touch screen: touchCount is always 0 and GetTouch always throws.
        /// </summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int i) => throw new ArgumentOutOfRangeException(nameof(i), "no touch screen");
    }

    public static class Application
    {
        /// <summary>The desktop player that the example is.</summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>Test use only: run as on another platform until the host is reset.</summary>
        public static void SetPlatformForTest(RuntimePlatform p) => platform = p;
        public static string loadedLevelName => Host.LoadedScene;
        public static void LoadLevel(string name) => Host.RequestLoad(name);
        public static void Quit()
        {
            // Records the request so Host.Run stops, where Unity ends the player and ignores the
            // call in the editor.
            Host.Print("[quit]");
            Host.QuitRequested = true;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();
        public static Object Load(string path) => Load(path, typeof(Object));
        /// <summary>A registered prefab; under sound/ a blank placeholder clip.</summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(AudioClip))
            {
                if (!path.StartsWith("sound/")) return null;
                if (!clips.TryGetValue(path, out var c)) clips[path] = c = new AudioClip { name = path.Substring(6) };
                return c;
            }
            // Any other type gets the registered prefab or null, whatever type was asked for,
            // where Unity returns only an asset of the asked type.
            return Host.Prefab(path);
        }
        /// <summary>
        /// Frees nothing and returns nothing, where Unity unloads unused assets and returns an
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        /// <summary>
        /// Always true here, so debug-only logging always prints; in Unity it is false in release
        /// builds.
        /// </summary>
        public static bool isDebugBuild => true;
        public static void Log(object message) => Host.Print(message?.ToString() ?? "Null");
        public static void Log(object message, Object context) => Log(message);
        public static void LogError(object message) => Host.Print("ERROR " + message);
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Follows the fixed host screen and cannot be set, unlike Unity's aspect.
        /// </summary>
        public float aspect => (float)Host.ScreenWidth / Host.ScreenHeight;
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
        /// <summary>Screen pixels to world; screen z 0 lies on the camera's plane.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            float h = orthographicSize, w = h * aspect;
            Vector3 c = transform.position;
            // Orthographic only, because the stub camera has no perspective projection.
            return new Vector3(c.x - w + s.x / Host.ScreenWidth * 2 * w, c.y - h + s.y / Host.ScreenHeight * 2 * h, c.z + s.z);
        }
        internal bool Sees(Bounds b) =>
            Mathf.Abs(b.center.x - transform.position.x) <= orthographicSize * aspect + b.size.x / 2
            && Mathf.Abs(b.center.y - transform.position.y) <= orthographicSize + b.size.y / 2;
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        /// <summary>
        /// Gizmos draw nothing here, where Unity draws them in the editor's scene view.
        /// </summary>
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
