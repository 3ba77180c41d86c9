// Stand-in for the Unity engine's player loop: the frame the host runs (Start, Update,
// FixedUpdate, coroutines, destruction at the end of the frame, scene loading).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float fixedTime;
        /// <summary>Builds the named scene; set by the host.</summary>
        public static Action<string> sceneBuilder;
        internal static string sceneToLoad;
        public static bool quitRequested;

        internal static void Call(MonoBehaviour m, string name)
        {
            MethodInfo mi = Method(m.GetType(), name);
            if (mi == null) return;
            object r;
            try { r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new object[mi.GetParameters().Length]); }
            catch (TargetInvocationException x) { Report(x.InnerException); return; }
            if (r is IEnumerator e) m.StartCoroutine(e);
        }

        static MethodInfo Method(Type t, string name)
        {
            if (!methods.TryGetValue((t, name), out MethodInfo mi))
            {
                mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                      .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                methods[(t, name)] = mi;
            }
            return mi;
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour m && m.enabled0 && m && g.activeInHierarchy) yield return m;
        }

        static void Start(MonoBehaviour[] live)
        {
            foreach (MonoBehaviour m in live)
                if (!m.started && m) { m.started = true; Call(m, "Start"); }
        }

        /// <summary>Runs the Start of the scripts made since the last frame began, as the next frame would first.</summary>
        public static void StartNew() { Start(Live().ToArray()); }

        static bool Running(MonoBehaviour m) { return m && m.enabled0 && m.gameObject0.activeInHierarchy; }

        /// <summary>Runs one frame of the given length in seconds (before timeScale).</summary>
        public static void Frame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += seconds;
            Time.frameCount++;
            MonoBehaviour[] live = Live().ToArray();
            Start(live);
            fixedTime += Time.deltaTime;
            // This loop runs as many fixed steps as the frame's time covers, with no cap like
            // Unity's Time.maximumDeltaTime.
            while (fixedTime >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                foreach (MonoBehaviour m in live) if (m.started && Running(m)) Call(m, "FixedUpdate");
            }
            MouseEvents(live);
            foreach (MonoBehaviour m in live) if (m.started && Running(m)) Call(m, "Update");
            foreach (MonoBehaviour m in live) if (m.started && Running(m)) Call(m, "LateUpdate");
            // Coroutines resume here, after LateUpdate, whereas Unity resumes those that yielded
            // null or have finished waiting after Update and before LateUpdate.
            foreach (MonoBehaviour m in Live().ToArray())
                foreach (Coroutine c in m.coroutines.ToArray())
                    if (!c.done && c.frame < Time.frameCount && Time.time >= c.waitUntil && m && m.gameObject0.activeInHierarchy) Step(m, c);
            foreach (var d in destroyQueue.ToArray())
                if (d.time <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
            if (sceneToLoad != null)
            {
                string s = sceneToLoad;
                sceneToLoad = null;
                LoadNow(s);
            }
        }

        static GameObject mouseOver;

        // The box collider nearest along the main camera's ray through the mouse (a box around its object, turned
        // nowhere) gets OnMouseOver each frame, and OnMouseExit when the mouse has left it.
        static void MouseEvents(MonoBehaviour[] live)
        {
            Camera cam = Camera.main;
            GameObject hit = null;
            if (cam)
            {
                Collider.all.RemoveAll(c => !c);
                Ray ray = cam.ScreenPointToRay(Input.mousePosition);
                float best = float.MaxValue;
                foreach (Collider c in Collider.all)
                    if (c is BoxCollider b && b.enabled && b.gameObject.activeInHierarchy && HitBox(ray, b.transform.position + b.center, b.size * 0.5f, out float d) && d < best)
                    {
                        best = d;
                        hit = b.gameObject;
                    }
            }
            // Only OnMouseOver and OnMouseExit are sent, and only box colliders are tested; Unity
            // also sends OnMouseEnter, OnMouseDown, OnMouseUp and OnMouseDrag and hits every
            // collider type.
            if (mouseOver && mouseOver != hit) foreach (MonoBehaviour m in live) if (m.gameObject0 == mouseOver && Running(m)) Call(m, "OnMouseExit");
            mouseOver = hit;
            if (hit) foreach (MonoBehaviour m in live) if (m.gameObject0 == hit && m.started && Running(m)) Call(m, "OnMouseOver");
        }

        static bool HitBox(Ray ray, Vector3 centre, Vector3 half, out float distance)
        {
            float near = 0f, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i] - centre[i], dir = ray.direction[i];
                if (Math.Abs(dir) < 1e-6f) { if (Math.Abs(o) > half[i]) { distance = 0f; return false; } continue; }
                float t1 = (-half[i] - o) / dir, t2 = (half[i] - o) / dir;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }

        /// <summary>Exceptions thrown by the game's scripts, logged as Unity logs them; the game goes on.</summary>
        public static readonly List<Exception> exceptions = new List<Exception>();
        public static Action<Exception> onException = x => { };
        internal static void Report(Exception x) { exceptions.Add(x); onException(x); }

        internal static void Step(MonoBehaviour m, Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception x) { Report(x); more = false; c.stack.Clear(); }
                if (!more) { if (c.stack.Count > 0) c.stack.Pop(); continue; }
                object y = e.Current;
                c.frame = Time.frameCount;
                if (y is WaitForSeconds w) { c.waitUntil = Time.time + w.seconds; return; }
                if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                if (y is Coroutine other) { if (!other.done) { c.stack.Push(WaitFor(other)); } continue; }
                // Any other yielded value, WaitForEndOfFrame and WaitForFixedUpdate included,
                // resumes on the next frame here, unlike Unity, which resumes them at the end of
                // this frame or at the next fixed step.
                c.waitUntil = 0f;
                return;
            }
            c.done = true;
            m.coroutines.Remove(c);
        }

        static IEnumerator WaitFor(Coroutine other) { while (!other.done) yield return null; }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                if (g.activeInHierarchy) g.Deactivate();
                foreach (Transform t in g.transform.children.ToArray()) DestroyNow(t.gameObject);
                foreach (Component c in g.components.ToArray())
                {
                    if (c is MonoBehaviour m && m.awake) Call(m, "OnDestroy");
                    c.destroyed = true;
                }
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c is MonoBehaviour m && c.gameObject.activeInHierarchy)
                {
                    m.coroutines.Clear();
                    if (m.enabled0 && m.awake) Call(m, "OnDisable");
                    if (m.awake) Call(m, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        /// <summary>Destroys every object but those kept on load, then builds the named scene.</summary>
        public static void LoadNow(string scene)
        {
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) DestroyNow(g);
            destroyQueue.Clear();
            sceneBuilder?.Invoke(scene);
        }

        /// <summary>Forgets every object and resets time, input and the scene loader (a new start).</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) g.destroyed = true;
            objects.Clear();
            destroyQueue.Clear();
            Time.time = Time.realtimeSinceStartup = 0f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            fixedTime = 0f;
            exceptions.Clear();
            sceneToLoad = null;
            quitRequested = false;
            PlayerPrefs.Reload();
        }
    }
}
