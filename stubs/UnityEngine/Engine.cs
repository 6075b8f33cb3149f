// Stand-in for the Unity engine: the loop (life cycle, coroutines, physics, input), time and small engine services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each step is 0.02 s of game time, and Time.deltaTime always returns that value here; in
        /// Unity deltaTime is the variable frame time and differs from fixedDeltaTime.
        /// </summary>
        internal const double StepSeconds = 0.02;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Collider2D> colliders = new List<Collider2D>();
        static readonly List<Animator> animators = new List<Animator>();
        static readonly Dictionary<string, List<GameObject>> byTag = new Dictionary<string, List<GameObject>>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<Type, Messages> messageCache = new Dictionary<Type, Messages>();
        static long steps;
        static long serials;
        static string pendingScene;
        static bool mouseDownPending;
        static Vector2 mouseDownPosition;
        internal static Vector3 mousePosition;
        internal static bool mouseDown;

        internal static double Now { get { return steps * StepSeconds; } }

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects.FindAll(go => !go.destroyed); }
        }

        /// <summary>
        /// One step sends OnMouseDown, Start and FixedUpdate only. This stub never sends Update,
        /// LateUpdate, OnEnable, OnDisable or OnDestroy, which Unity's loop does send.
        /// </summary>
        public static void Step()
        {
            steps++;
            if (mouseDownPending)
            {
                mouseDownPending = false;
                foreach (Collider2D c in CollidersAt(mouseDownPosition))
                    Send(c.gameObject, m => m.onMouseDown, null);
            }
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour mb = behaviours[i];
                if (!mb.started && mb.awoken && mb.isActiveAndEnabled) CallStart(mb);
            }
            int count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                MonoBehaviour mb = behaviours[i];
                if (mb.started && mb.messages.fixedUpdate == null || !mb.isActiveAndEnabled) continue;
                if (!mb.started)
                {
                    if (!mb.awoken) continue;
                    CallStart(mb);
                    if (!mb.isActiveAndEnabled) continue;
                }
                Call(mb, mb.messages.fixedUpdate, null);
            }
            foreach (Animator anim in animators.ToArray()) anim.Tick();
            PhysicsStep();
            RunCoroutines();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
            Compact();
            PlayerPrefs.SaveIfChanged();
        }

        public static void Run(float seconds)
        {
            long n = (long)Math.Round(seconds / StepSeconds);
            for (long i = 0; i < n; i++) Step();
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static void LoadScene(string name)
        {
            DestroyAll();
            scenes[name]();
        }

        public static void Reset()
        {
            DestroyAll();
            scenes.Clear();
            steps = 0;
            pendingScene = null;
            mouseDownPending = false;
            mousePosition = Vector3.zero;
            mouseDown = false;
            Purchasing.Store.SetPaid(false);
            PlayerPrefs.Reload();
        }

        public static void SetMouse(Vector2 position, bool down)
        {
            if (down && !mouseDown)
            {
                mouseDownPending = true;
                mouseDownPosition = position;
            }
            mousePosition = position;
            mouseDown = down;
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        // The world's lists: objects in creation order, behaviours and colliders, objects by tag

        internal static long NextSerial() { return ++serials; }

        internal static void Register(GameObject go)
        {
            go.registered = true;
            objects.Add(go);
            AddTagged(go);
            foreach (Component c in go.components) RegisterComponent(c);
        }

        internal static void RegisterComponent(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
            if (c is Collider2D col) colliders.Add(col);
            if (c is Animator anim) animators.Add(anim);
        }

        internal static List<GameObject> Tagged(string tag)
        {
            return byTag.TryGetValue(tag, out List<GameObject> list) ? list : new List<GameObject>();
        }

        internal static void Retag(GameObject go, string tag)
        {
            if (go.tagValue == tag) return;
            if (go.registered) Tagged(go.tagValue).Remove(go);
            go.tagValue = tag;
            if (go.registered) AddTagged(go);
        }

        static void AddTagged(GameObject go)
        {
            if (!byTag.TryGetValue(go.tagValue, out List<GameObject> list)) byTag[go.tagValue] = list = new List<GameObject>();
            int i = list.Count;
            while (i > 0 && list[i - 1].serial > go.serial) i--;
            list.Insert(i, go);
        }

        static void DestroyAll()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            foreach (Coroutine co in routines) co.done = true;
            objects.Clear();
            behaviours.Clear();
            colliders.Clear();
            animators.Clear();
            byTag.Clear();
            routines.Clear();
            overlaps.Clear();
        }

        static void Compact()
        {
            objects.RemoveAll(go => go.destroyed);
            behaviours.RemoveAll(c => c.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            animators.RemoveAll(c => c.destroyed);
            foreach (List<GameObject> list in byTag.Values) list.RemoveAll(go => go.destroyed);
            routines.RemoveAll(co => co.done);
        }

        // Activation and destruction

        internal static List<GameObject> ActiveSubtree(GameObject go)
        {
            var list = new List<GameObject>();
            AddActive(go, list);
            return list;
        }

        static void AddActive(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children)
                if (child.gameObject.activeSelf) AddActive(child.gameObject, list);
        }

        internal static void Deactivated(List<GameObject> subtree)
        {
            StopRoutines(new HashSet<GameObject>(subtree));
            overlaps.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2));
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) Awake(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        internal static void Awake(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, mb.messages.awake, null);
        }

        /// <summary>
        /// The object and its subtree count as destroyed as soon as this runs, and no OnDisable or
        /// OnDestroy is sent. Unity delays destruction to the end of the frame and sends both
        /// messages.
        /// </summary>
        internal static void DestroyObject(GameObject go)
        {
            var all = new List<GameObject>();
            AddAll(go, all);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            Transform parent = go.transform.parentTransform;
            if (parent != null) parent.children.Remove(go.transform);
            Deactivated(all);
        }

        static void AddAll(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children) AddAll(child.gameObject, list);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) return;
            c.destroyed = true;
            c.gameObject.components.Remove(c);
            foreach (Coroutine co in routines)
                if (co.owner == c) co.done = true;
            overlaps.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2));
        }

        // Messages, found by name on public or private methods as Unity does

        internal sealed class Messages
        {
            internal MethodInfo awake, start, fixedUpdate, onTriggerEnter2D, onMouseDown;
        }

        internal static Messages MessagesFor(Type type)
        {
            if (messageCache.TryGetValue(type, out Messages m)) return m;
            m = new Messages
            {
                awake = FindMethod(type, "Awake", Type.EmptyTypes),
                start = FindMethod(type, "Start", Type.EmptyTypes),
                fixedUpdate = FindMethod(type, "FixedUpdate", Type.EmptyTypes),
                onTriggerEnter2D = FindMethod(type, "OnTriggerEnter2D", new[] { typeof(Collider2D) }),
                onMouseDown = FindMethod(type, "OnMouseDown", Type.EmptyTypes),
            };
            messageCache[type] = m;
            return m;
        }

        static MethodInfo FindMethod(Type type, string name, Type[] args)
        {
            MethodInfo found = null;
            for (Type t = type; t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args, null);
            return found;
        }

        static object Call(MonoBehaviour mb, MethodInfo m, object arg)
        {
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, arg == null ? null : new[] { arg }, null);
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return null;
            }
        }

        static void CallStart(MonoBehaviour mb)
        {
            mb.started = true;
            if (Call(mb, mb.messages.start, null) is IEnumerator routine) mb.StartCoroutine(routine);
        }

        static void Send(GameObject go, Func<Messages, MethodInfo> message, object arg)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) Call(mb, message(mb.messages), arg);
        }

        // An animation event: the named method (no arguments) on each behaviour of the object that has it
        internal static void SendMessage(GameObject go, string name)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && go.activeInHierarchy) Call(mb, FindMethod(mb.GetType(), name, Type.EmptyTypes), null);
        }

        // Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, routine = routine };
            routines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                more = false;
            }
            if (!more)
            {
                co.done = true;
                foreach (Coroutine waiting in routines.ToArray())
                    if (waiting.waitFor == co && !waiting.done) Advance(waiting);
                return;
            }
            object current = co.routine.Current;
            co.waitFor = current as Coroutine;
            co.resumeStep = steps + 1;
            co.resumeTime = current is WaitForSeconds w ? Now + w.seconds : 0;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in routines.ToArray())
            {
                if (co.done) continue;
                if (co.waitFor != null ? !co.waitFor.done : steps < co.resumeStep || Now < co.resumeTime - 1e-4) continue;
                Advance(co);
            }
        }

        static void StopRoutines(HashSet<GameObject> objs)
        {
            foreach (Coroutine co in routines)
                if (objs.Contains(co.owner.gameObject)) co.done = true;
        }

        // Physics: circles in the plane, triggers, point queries

        static bool Live(Collider2D c) { return c.isActiveAndEnabled; }

        static List<Collider2D> LiveColliders() { return colliders.FindAll(Live); }

        internal static List<Collider2D> CollidersAt(Vector2 point)
        {
            var list = new List<Collider2D>();
            foreach (Collider2D c in LiveColliders())
                if (Vector2.Distance(c.transform.position, point) <= c.Radius) list.Add(c);
            list.Sort((a, b) => Vector2.Distance(a.transform.position, point).CompareTo(Vector2.Distance(b.transform.position, point)));
            return list;
        }

        /// <summary>
        /// Colliders here are circles that never block or push each other. A pair with at least one
        /// trigger gets OnTriggerEnter2D even when neither side has a Rigidbody2D, and
        /// OnTriggerStay2D and OnTriggerExit2D are never sent. Unity needs a Rigidbody2D for
        /// trigger messages and sends all three.
        /// </summary>
        static void PhysicsStep()
        {
            overlaps.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2));
            List<Collider2D> cols = LiveColliders();
            for (int i = 0; i < cols.Count; i++)
            {
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    bool touching = Live(a) && Live(b)
                        && Vector2.Distance(a.transform.position, b.transform.position) < a.Radius + b.Radius;
                    if (!touching)
                    {
                        overlaps.Remove((a, b));
                        continue;
                    }
                    if (!overlaps.Add((a, b))) continue;
                    Send(a.gameObject, m => m.onTriggerEnter2D, b);
                    Send(b.gameObject, m => m.onTriggerEnter2D, a);
                }
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal long resumeStep;
        internal double resumeTime;
        internal Coroutine waitFor;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get { return (float)Engine.Now; } }
        public static float deltaTime { get { return (float)Engine.StepSeconds; } }
        public static float fixedDeltaTime { get { return (float)Engine.StepSeconds; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Direction and distance are ignored: the result is every live collider that contains the
        /// origin, nearest first, whereas Unity casts a ray along the direction.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            List<Collider2D> hits = Engine.CollidersAt(origin);
            var result = new RaycastHit2D[hits.Count];
            for (int i = 0; i < hits.Count; i++)
                result[i] = new RaycastHit2D { collider = hits[i], transform = hits[i].transform };
            return result;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.mousePosition; } }

        /// <summary>
        /// Only button 0 can report pressed here, while Unity also tracks the right and middle
        /// buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseDown; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message); }
    }

    public static class Resources
    {
        static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

        /// <summary>
        /// Any path gives a new empty asset of type T, cached per type and path, so the result is
        /// never null; Unity returns null when nothing exists at the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!loaded.TryGetValue((typeof(T), path), out Object asset))
            {
                asset = (Object)Activator.CreateInstance(typeof(T), true);
                asset.name = path;
                loaded[(typeof(T), path)] = asset;
            }
            return (T)asset;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 160 in this stub, unlike Unity, which reports the device's screen density.
        /// </summary>
        public static float dpi { get { return 160f; } }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
