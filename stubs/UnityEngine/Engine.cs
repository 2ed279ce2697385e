// Stand-in for the game engine: the host API (scenes, frame loop, clicks, input) and the script lifecycle.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// The stand-in's host API: the only way a host (the console player, the tests) drives the game.
    /// <list type="bullet">
    /// <item>SceneBuilders[index] builds a scene; LoadScene(index) loads it at once: every object is
    /// destroyed (OnDestroy called), all state of the stand-in is reset (objects, pending destroys,
    /// trigger overlaps, input), the builder runs, and then the Awakes of what it built
    /// (deferred while it runs, as the engine awakes a scene's objects after loading them all).</item>
    /// <item>Frame(): Starts, Updates, Starts of scripts created during the Updates (so a new object
    /// is set up before its first trigger, as in the engine), trigger checks, end-of-frame destroys
    /// (timed ones too, at FrameTime per frame), then a scene load that SceneManager.LoadScene
    /// requested. Outside a scene build, Awake runs at once (AddComponent on an active object, an
    /// active clone, SetActive/SetParent making an object active for the first time).</item>
    /// <item>Click, ClickAt, Hover, Leave deliver one event at once, without running a frame;
    /// HoldKey and Scroll set the input and run the frames themselves.</item>
    /// </list>
    /// Exceptions thrown by the scripts' messages are printed to standard error and the frame goes on.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        /// <summary>Scene index → the code that builds that scene.</summary>
        public static readonly Dictionary<int, Action> SceneBuilders = new Dictionary<int, Action>();

        /// <summary>Live GameObjects (active or not) in creation order; destroyed ones leave at the end of the frame.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Timed> timed = new List<Timed>();
        static HashSet<long> overlapping = new HashSet<long>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int pendingScene = -1;
        static bool building;

        class Timed { public Object obj; public int frames; }

        // ----- Host API -----

        public static void LoadScene(int index)
        {
            pendingScene = -1;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parentTransform == null) DestroyNow(go);
            objects.Clear();
            scripts.Clear();
            toDestroy.Clear();
            timed.Clear();
            overlapping.Clear();
            Input.held.Clear();
            Input.scroll = 0;
            Input.mousePosition = Vector3.zero;
            building = true;
            try { SceneBuilders[index](); }
            finally { building = false; }
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parentTransform == null) AwakeHierarchy(go);
        }

        public static void Frame()
        {
            RunStarts();
            foreach (MonoBehaviour s in scripts.ToArray())
                if (s.started && !s.destroyed && s.enabled && s.gameObject.activeInHierarchy) Call(s, "Update");
            RunStarts();
            RunTriggers();
            EndOfFrame();
            if (pendingScene >= 0) LoadScene(pendingScene);
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>The index-th (from 0) object of that name that is active in the hierarchy, or null.</summary>
        public static GameObject Find(string name, int index = 0)
        {
            foreach (GameObject go in objects)
                if (!go.destroyed && go.name == name && go.activeInHierarchy && index-- == 0) return go;
            return null;
        }

        /// <summary>
        /// A Button on the object: its onClick, if the button is enabled and interactable (else
        /// nothing). No Button: OnMouseDown on the object's scripts. False when nothing was called.
        /// </summary>
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return false;
            UI.Button button = go.GetComponent<UI.Button>();
            if (button == null) return Send(go, "OnMouseDown");
            if (!button.enabled || !button.interactable) return false;
            try { button.onClick.Invoke(); }
            catch (Exception e) { Report("Button.onClick", e); }
            return true;
        }

        /// <summary>
        /// OnMouseDown on the active object with a Collider whose x/z footprint holds the point and
        /// whose box reaches highest; returns that object (null when none).
        /// </summary>
        public static GameObject ClickAt(float x, float z)
        {
            GameObject best = null;
            float top = float.MinValue;
            foreach (GameObject go in objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (!(c is Collider col)) continue;
                    Vector3 p = col.transform.position + col.center;
                    if (Math.Abs(x - p.x) <= col.size.x / 2 && Math.Abs(z - p.z) <= col.size.z / 2 && p.y + col.size.y / 2 > top)
                    {
                        top = p.y + col.size.y / 2;
                        best = go;
                    }
                }
            }
            if (best != null) Send(best, "OnMouseDown");
            return best;
        }

        /// <summary>The pointer enters the object: IPointerEnterHandler.OnPointerEnter and OnMouseOver.</summary>
        public static bool Hover(GameObject go) => Pointer(go, true);

        /// <summary>The pointer leaves the object: IPointerExitHandler.OnPointerExit and OnMouseExit.</summary>
        public static bool Leave(GameObject go) => Pointer(go, false);

        static bool Pointer(GameObject go, bool enter)
        {
            if (go == null || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in go.components.ToArray())
            {
                try
                {
                    if (enter && c is IPointerEnterHandler over) { any = true; over.OnPointerEnter(new PointerEventData()); }
                    if (!enter && c is IPointerExitHandler exit) { any = true; exit.OnPointerExit(new PointerEventData()); }
                }
                catch (Exception e) { Report(c.GetType().Name + (enter ? ".OnPointerEnter" : ".OnPointerExit"), e); }
                any |= Call(c, enter ? "OnMouseOver" : "OnMouseExit");
            }
            return any;
        }

        /// <summary>Holds the key down for the next n frames (running them), then releases it.</summary>
        public static void HoldKey(KeyCode key, int frames = 1)
        {
            Input.held.Add(key);
            Frames(frames);
            Input.held.Remove(key);
        }

        /// <summary>Runs one frame in which the scroll wheel reads value.</summary>
        public static void Scroll(float value)
        {
            Input.scroll = value;
            Frame();
            Input.scroll = 0;
        }

        // ----- For the stand-in itself -----

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour m) scripts.Add(m);
        }

        internal static void RegisterHierarchy(GameObject go)
        {
            objects.Add(go);
            foreach (Component c in go.components) Register(c);
            foreach (Transform child in go.transform.children) RegisterHierarchy(child.gameObject);
        }

        internal static void RequestScene(int index) => pendingScene = index;

        /// <summary>Awake on every component not yet awoken of the object and its descendants that are active in the hierarchy.</summary>
        internal static void AwakeHierarchy(GameObject go)
        {
            if (building || go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (c.awoken || c.destroyed) continue;
                c.awoken = true;
                Call(c, "Awake");
            }
            foreach (Transform child in go.transform.children.ToArray()) AwakeHierarchy(child.gameObject);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            if (t > 0)
            {
                timed.Add(new Timed { obj = obj, frames = Math.Max(1, (int)Math.Ceiling(t / FrameTime - 1e-3)) });
                return;
            }
            toDestroy.Add(obj);
            if (obj is GameObject go) go.markedForDestroy = true;
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour s in scripts.ToArray())
            {
                if (s.started || !s.awoken || s.destroyed || !s.enabled || !s.gameObject.activeInHierarchy) continue;
                s.started = true;
                Call(s, "Start");
            }
        }

        /// <summary>
        /// OnTriggerEnter to both objects of each pair of active colliders (on different objects, at
        /// least one a trigger) whose world boxes overlap now and did not in the previous check.
        /// Objects marked for destroy take no part.
        /// </summary>
        static void RunTriggers()
        {
            var all = new List<Collider>();
            foreach (GameObject go in objects)
            {
                if (go.destroyed || !go.activeInHierarchy || Doomed(go)) continue;
                foreach (Component c in go.components)
                    if (c is Collider col) all.Add(col);
            }
            var now = new HashSet<long>();
            var enter = new List<(Collider, Collider)>();
            foreach (Collider a in all)
            {
                if (!a.isTrigger) continue;
                Vector3 pa = a.transform.position + a.center;
                foreach (Collider b in all)
                {
                    if (b.gameObject == a.gameObject || (b.isTrigger && b.id < a.id)) continue;
                    Vector3 pb = b.transform.position + b.center;
                    if (Math.Abs(pa.x - pb.x) > (a.size.x + b.size.x) / 2 || Math.Abs(pa.y - pb.y) > (a.size.y + b.size.y) / 2
                        || Math.Abs(pa.z - pb.z) > (a.size.z + b.size.z) / 2) continue;
                    long key = ((long)Math.Min(a.id, b.id) << 32) | (uint)Math.Max(a.id, b.id);
                    now.Add(key);
                    if (!overlapping.Contains(key)) enter.Add((a, b));
                }
            }
            overlapping = now;
            foreach (var (a, b) in enter)
            {
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
        }

        static bool Doomed(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parentTransform)
                if (t.gameObject.markedForDestroy) return true;
            return false;
        }

        static void EndOfFrame()
        {
            foreach (Timed t in timed.ToArray())
            {
                if (--t.frames > 0) continue;
                timed.Remove(t);
                toDestroy.Add(t.obj);
            }
            for (int i = 0; i < toDestroy.Count; i++) DestroyNow(toDestroy[i]);
            toDestroy.Clear();
            objects.RemoveAll(o => o.destroyed);
            scripts.RemoveAll(s => s.destroyed);
        }

        /// <summary>A GameObject goes with its children (OnDestroy on each awoken component); a component alone leaves its object.</summary>
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                var all = new List<GameObject>();
                Collect(go, all);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray())
                        if (c.awoken) Call(c, "OnDestroy");
                go.transform.parentTransform?.children.Remove(go.transform);
                foreach (GameObject g in all)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                }
            }
            else if (obj is Component c)
            {
                if (c is Transform) return;
                if (c.awoken) Call(c, "OnDestroy");
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, all);
        }

        /// <summary>Calls the named message on every script of the object; true if any has it.</summary>
        static bool Send(GameObject go, string name, params object[] args)
        {
            bool any = false;
            foreach (Component c in go.components.ToArray()) any |= Call(c, name, args);
            return any;
        }

        /// <summary>Calls a script's message by reflection (the most derived declaration, private ones too).</summary>
        static bool Call(Component c, string name, params object[] args)
        {
            if (!(c is MonoBehaviour)) return false;
            MethodInfo m = Method(c.GetType(), name, args.Length);
            if (m == null) return false;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Report(c.GetType().Name + "." + name, e.InnerException); }
            return true;
        }

        static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters) { found = m; break; }
            methods[(type, name)] = found;
            return found;
        }

        static void Report(string where, Exception e) => Console.Error.WriteLine(where + ": " + e);
    }
}
