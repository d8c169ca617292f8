// Stand-in for the Unity engine (no engine here): Engine, the hooks Host drives it by (frame loop, scenes, prefabs, input, errors).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // Set by Host: builds the template of a "Prefabs/..." path (null for an unknown path).
        public static Func<string, GameObject> PrefabFactory;

        public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static int ErrorCount { get; private set; }

        static readonly List<GameObject> objects = new List<GameObject>();          // scene objects and assets, creation order
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>(); // creation order
        static readonly List<Collider2D> colliders = new List<Collider2D>();        // creation order
        static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Object> blankAssets = new Dictionary<string, Object>();
        static Dictionary<(int, int), (Collider2D a, Collider2D b)> contacts =
            new Dictionary<(int, int), (Collider2D, Collider2D)>();
        static bool dirty;
        static bool startPending;   // a behaviour was added or something became active: StartPhase looks again
        internal static string pendingScene;
        internal static string activeScene = "";

        // ---- input state -------------------------------------------------------------------
        internal static bool mouseHeld, mouseDownNow;
        static bool mouseDownPending;
        internal static Vector3 mousePosition;
        static Vector3? mouseMovedDuringPress;   // a move typed before the press's frame: applies after it
        internal static readonly HashSet<KeyCode> keysNow = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPending = new HashSet<KeyCode>();

        public static int TouchCount { get; set; }

        // Held from now; GetMouseButtonDown is true during the next Step only.
        public static void MouseDown(float x, float y)
        {
            mouseHeld = true;
            mouseDownPending = true;
            mousePosition = new Vector3(x, y, 0f);
            mouseMovedDuringPress = null;
        }

        // A move typed before the press has had its frame lands on the frame after it, so the press
        // is seen where it was made (dragging is relative to it).
        public static void MouseMove(float x, float y)
        {
            if (mouseDownPending) mouseMovedDuringPress = new Vector3(x, y, 0f);
            else mousePosition = new Vector3(x, y, 0f);
        }

        public static void MouseUp() => mouseHeld = false;

        // GetKeyDown (and GetKey) true during the next Step only.
        public static void PressKey(KeyCode k) => keysPending.Add(k);

        public static void Seed(int seed) => Random.InitState(seed);

        // ---- errors ------------------------------------------------------------------------
        public static void ReportError(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            ErrorCount++;
            Console.Error.WriteLine(e.ToString());
        }

        // ---- registry ----------------------------------------------------------------------
        internal static void Register(GameObject g) => objects.Add(g);

        // A re-parented object may have become active in the hierarchy.
        internal static void Reparented(GameObject g)
        {
            if (!startPending && g.Subtree().Any(d => d.components.Any(c => c is MonoBehaviour b && !b.started)))
                startPending = true;
        }

        internal static void RegisterComponent(Component c)
        {
            if (c is MonoBehaviour b) { behaviours.Add(b); startPending = true; }
            if (c is Collider2D col) colliders.Add(col);
        }

        // Every scene object (not assets), any depth, creation order.
        public static IEnumerable<GameObject> SceneObjects() =>
            objects.Where(g => !g.destroyed && !g.isAsset).ToArray();

        internal static IEnumerable<GameObject> LiveSceneObjects()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject g = objects[i];
                if (!g.destroyed && !g.isAsset) yield return g;
            }
        }

        public static IReadOnlyList<Component> ComponentsOf(GameObject go) => go.components.ToArray();

        // ---- the frame ---------------------------------------------------------------------
        public static void Step()
        {
            Time.frameCount++;
            if (!mouseDownPending && mouseMovedDuringPress != null)
            {
                mousePosition = mouseMovedDuringPress.Value;
                mouseMovedDuringPress = null;
            }
            mouseDownNow = mouseDownPending;
            mouseDownPending = false;
            keysNow.Clear();
            keysNow.UnionWith(keysPending);
            keysPending.Clear();
            try
            {
                StartPhase();
                // FixedUpdate is broadcast exactly once per Step here. Unity runs it zero or more
                // times per frame, on its fixed timestep.
                Broadcast(m => m.FixedUpdate);
                Triggers();
                Broadcast(m => m.Update);
                Coroutines.Tick();
                DestroyPhase();
                ApplySceneLoad();
            }
            finally
            {
                mouseDownNow = false;
                keysNow.Clear();
            }
        }

        static bool Live(MonoBehaviour b) =>
            !b.destroyed && b.owner != null && !b.owner.isAsset && b.owner.activeInHierarchy;

        // OnEnable then Start of every behaviour not yet started, until nothing new turns up.
        static void StartPhase()
        {
            if (!startPending) return;
            startPending = false;
            bool any = true;
            while (any)
            {
                any = false;
                for (int i = 0; i < behaviours.Count; i++)
                {
                    MonoBehaviour b = behaviours[i];
                    if (b.started || !Live(b)) continue;
                    b.started = true;
                    any = true;
                    Messages m = Messages.Of(b);
                    // OnEnable is deferred to this phase and runs just before Start. Unity calls
                    // OnEnable as soon as an active behaviour is added.
                    Call(b, m.OnEnable, null);
                    if (Live(b)) Call(b, m.Start, null);
                }
            }
        }

        static void Broadcast(Func<Messages, Message> pick)
        {
            MonoBehaviour[] snapshot = behaviours.ToArray();
            foreach (MonoBehaviour b in snapshot)
            {
                if (!b.started) continue;
                Message msg = pick(Messages.Of(b));
                if (msg != null && Live(b)) Call(b, msg, null);
            }
        }

        internal static void Call(MonoBehaviour b, Message msg, object arg)
        {
            if (msg == null) return;
            try
            {
                msg.Invoke(b, arg);
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        // Called by SetActive for objects that just became active in the hierarchy.
        internal static void OnBecameActive(IEnumerable<GameObject> list)
        {
            foreach (GameObject g in list.ToList())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour u && !u.started) startPending = true;
                    else if (c is MonoBehaviour b && b.started && Live(b))
                        Call(b, Messages.Of(b).OnEnable, null);
        }

        // Called by SetActive for objects that just became inactive: their coroutines and contacts end.
        internal static void OnBecameInactive(List<GameObject> list)
        {
            // Going inactive sends no OnDisable here, unlike Unity, which sends it to each enabled
            // behaviour; only coroutines and trigger contacts end.
            HashSet<GameObject> set = new HashSet<GameObject>(list);
            Coroutines.StopWhere(co => set.Contains(co.owner.owner));
            if (contacts.Count > 0 && contacts.Values.Any(p => set.Contains(p.a.owner) || set.Contains(p.b.owner)))
                foreach (var key in contacts.Where(p => set.Contains(p.Value.a.owner) || set.Contains(p.Value.b.owner))
                             .Select(p => p.Key).ToList())
                    contacts.Remove(key);
        }

        // ---- 2D triggers -------------------------------------------------------------------
        struct Box
        {
            public Collider2D col;
            public int order;
            public float minX, maxX, minY, maxY;
        }

        static readonly List<Box> boxes = new List<Box>();
        static readonly List<(int a, int b)> overlaps = new List<(int, int)>();
        static Dictionary<(int, int), (Collider2D a, Collider2D b)> contactsNext =
            new Dictionary<(int, int), (Collider2D, Collider2D)>();
        static readonly List<(Collider2D a, Collider2D b, bool isNew)> events = new List<(Collider2D, Collider2D, bool)>();
        static readonly Comparison<Box> byMinX = (u, v) => u.minX != v.minX ? u.minX.CompareTo(v.minX) : u.order.CompareTo(v.order);
        static readonly Comparison<(int a, int b)> byOrder = (u, v) => u.a != v.a ? u.a.CompareTo(v.a) : u.b.CompareTo(v.b);

        static void Triggers()
        {
            boxes.Clear();
            for (int i = 0; i < colliders.Count; i++)
            {
                Collider2D c = colliders[i];
                GameObject g = c.owner;
                // Any two overlapping boxes count as a trigger contact here, with no isTrigger or
                // Rigidbody2D condition as in Unity. Only an object's first collider is used, and
                // rotation is ignored because the box is built from position and lossyScale alone.
                if (c.destroyed || g == null || g.isAsset || !g.activeInHierarchy || FirstCollider(g) != c) continue;
                Vector3 p = g.transform.position, s = g.transform.lossyScale;
                Vector2 size = c.BoxSize;
                float hw = Math.Abs(size.x * s.x) / 2f, hh = Math.Abs(size.y * s.y) / 2f;
                boxes.Add(new Box { col = c, order = boxes.Count, minX = p.x - hw, maxX = p.x + hw, minY = p.y - hh, maxY = p.y + hh });
            }

            // sweep along x; the pairs in collider order
            Box[] byOrderOfCreation = boxes.ToArray();
            boxes.Sort(byMinX);
            overlaps.Clear();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count && boxes[j].minX < boxes[i].maxX; j++)
                {
                    Box a = boxes[i], b = boxes[j];
                    if (a.minY < b.maxY && b.minY < a.maxY)
                        overlaps.Add(a.order < b.order ? (a.order, b.order) : (b.order, a.order));
                }
            overlaps.Sort(byOrder);

            Dictionary<(int, int), (Collider2D a, Collider2D b)> now = contactsNext;
            now.Clear();
            events.Clear();
            foreach ((int ia, int ib) in overlaps)
            {
                Collider2D a = byOrderOfCreation[ia].col, b = byOrderOfCreation[ib].col;
                var key = (a.instanceId, b.instanceId);
                now[key] = (a, b);
                events.Add((a, b, !contacts.ContainsKey(key)));
            }
            contactsNext = contacts;
            contacts = now;

            // When a contact ends nothing is sent here, unlike Unity, which sends OnTriggerExit2D.
            foreach ((Collider2D a, Collider2D b, bool isNew) in events)
            {
                Send(a, b, isNew);
                Send(b, a, isNew);
            }
        }

        // One box an object: its first collider.
        static Collider2D FirstCollider(GameObject g)
        {
            foreach (Component c in g.components)
                if (c is Collider2D col && !col.destroyed) return col;
            return null;
        }

        static bool Touchable(Collider2D c) =>
            !c.destroyed && c.owner != null && !c.owner.destroyed && c.owner.activeInHierarchy;

        static void Send(Collider2D to, Collider2D other, bool enter)
        {
            if (!Touchable(to) || !Touchable(other)) return;
            bool any = false;
            foreach (Component comp in to.owner.components)
                if (comp is MonoBehaviour mb && HasTriggerMessage(Messages.Of(mb))) { any = true; break; }
            if (!any) return;
            foreach (Component comp in to.owner.components.ToArray())
            {
                if (!(comp is MonoBehaviour b) || b.destroyed || !to.owner.activeInHierarchy) continue;
                Messages m = Messages.Of(b);
                Call(b, enter ? m.OnTriggerEnter2D : m.OnTriggerStay2D, other);
            }
        }

        static bool HasTriggerMessage(Messages m) => m.OnTriggerEnter2D != null || m.OnTriggerStay2D != null;

        // ---- destroy -----------------------------------------------------------------------
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            pendingDestroys.Add((obj, t > 0f ? Time.timeExact + t : double.NegativeInfinity));
        }

        static void DestroyPhase()
        {
            if (pendingDestroys.Count > 0)
            {
                double now = Time.timeExact + 1e-6;
                List<(Object obj, double due)> due = pendingDestroys.Where(p => p.due <= now).ToList();
                pendingDestroys.RemoveAll(p => p.due <= now);
                foreach ((Object obj, double _) in due) DestroyNow(obj);
            }
            Compact();
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            switch (obj)
            {
                // Destroying sends no OnDisable or OnDestroy here, unlike Unity, which sends both
                // to the destroyed behaviours.
                case GameObject g:
                    g.transform.AttachTo(null);
                    foreach (GameObject d in g.Subtree().ToList())
                    {
                        d.destroyed = true;
                        foreach (Component c in d.components) c.destroyed = true;
                    }
                    break;
                case Component c:
                    c.destroyed = true;
                    c.owner?.components.Remove(c);
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
            dirty = true;
        }

        static void Compact()
        {
            if (!dirty) return;
            dirty = false;
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            pendingDestroys.RemoveAll(p => p.obj.destroyed);
            Coroutines.StopWhere(co => co.owner.destroyed);
        }

        // ---- scenes ------------------------------------------------------------------------
        // Applies a requested SceneManager.LoadScene now.
        public static void ApplySceneLoad()
        {
            // No content of the named scene is loaded here; the old scene objects are destroyed
            // and only the sceneLoaded handlers run.
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject g in objects.Where(g => !g.destroyed && !g.isAsset).ToList())
                DestroyNow(g);
            contacts.Clear();
            Compact();
            activeScene = name;
            SceneManager.RaiseSceneLoaded(new Scene(name), LoadSceneMode.Single);
        }

        // ---- resources ---------------------------------------------------------------------
        internal static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject found)) return found;
            GameObject template = PrefabFactory?.Invoke(path);
            if (!ReferenceEquals(template, null))
            {
                template.transform.AttachTo(null);
                foreach (GameObject g in template.Subtree()) g.isAsset = true;
            }
            prefabs[path] = template;
            return template;
        }

        internal static T BlankAsset<T>(string path) where T : Object, new()
        {
            if (blankAssets.TryGetValue(path, out Object found) && found is T t) return t;
            T made = new T { name = path };
            blankAssets[path] = made;
            return made;
        }

        // ---- tests -------------------------------------------------------------------------
        // Destroys every scene object and asset and returns the engine to its first state.
        // sceneLoaded handlers are kept.
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            foreach (Object o in blankAssets.Values) o.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            colliders.Clear();
            pendingDestroys.Clear();
            prefabs.Clear();
            blankAssets.Clear();
            contacts.Clear();
            Coroutines.Clear();
            dirty = false;
            startPending = false;
            pendingScene = null;
            activeScene = "";
            mouseHeld = mouseDownNow = mouseDownPending = false;
            mousePosition = new Vector3(0f, 0f, 0f);
            mouseMovedDuringPress = null;
            keysNow.Clear();
            keysPending.Clear();
            TouchCount = 0;
            Time.frameCount = 0;
            ErrorCount = 0;
            PlayerPrefs.ResetForEngine();
            UnityEngine.Monetization.Monetization.ResetForEngine();
        }
    }

    internal sealed class Message
    {
        public MethodInfo method;
        public bool takesArg;
        Func<MonoBehaviour, object, object> call;   // compiled on first use: far quicker than reflection

        public object Invoke(MonoBehaviour b, object arg)
        {
            if (call == null)
            {
                var self = System.Linq.Expressions.Expression.Parameter(typeof(MonoBehaviour));
                var a = System.Linq.Expressions.Expression.Parameter(typeof(object));
                System.Linq.Expressions.Expression body = System.Linq.Expressions.Expression.Call(
                    System.Linq.Expressions.Expression.Convert(self, method.DeclaringType), method,
                    takesArg ? new[] { System.Linq.Expressions.Expression.Convert(a, method.GetParameters()[0].ParameterType) }
                             : Array.Empty<System.Linq.Expressions.Expression>());
                body = method.ReturnType == typeof(void)
                    ? System.Linq.Expressions.Expression.Block(body, System.Linq.Expressions.Expression.Constant(null))
                    : System.Linq.Expressions.Expression.Convert(body, typeof(object));
                call = System.Linq.Expressions.Expression.Lambda<Func<MonoBehaviour, object, object>>(body, self, a).Compile();
            }
            return call(b, arg);
        }
    }

    // The Unity messages a behaviour type declares, found by name (most derived declaration, any access).
    internal sealed class Messages
    {
        static readonly Dictionary<Type, Messages> cache = new Dictionary<Type, Messages>();

        /// <summary>
        /// Only these six messages are ever sent here. Awake, LateUpdate, OnDisable, OnDestroy and
        /// OnTriggerExit2D never run, unlike in Unity.
        /// </summary>
        public Message Start, OnEnable, FixedUpdate, Update, OnTriggerEnter2D, OnTriggerStay2D;

        internal static Messages Of(MonoBehaviour b)
        {
            if (b.messages != null) return b.messages;
            Type t = b.GetType();
            if (!cache.TryGetValue(t, out Messages m))
            {
                m = new Messages
                {
                    Start = Find(t, "Start", false),
                    OnEnable = Find(t, "OnEnable", false),
                    FixedUpdate = Find(t, "FixedUpdate", false),
                    Update = Find(t, "Update", false),
                    OnTriggerEnter2D = Find(t, "OnTriggerEnter2D", true),
                    OnTriggerStay2D = Find(t, "OnTriggerStay2D", true),
                };
                cache[t] = m;
            }
            b.messages = m;
            return m;
        }

        static Message Find(Type t, string name, bool collider)
        {
            for (Type k = t; k != null && k != typeof(MonoBehaviour); k = k.BaseType)
            {
                MethodInfo zero = null;
                foreach (MethodInfo mi in k.GetMethods(BindingFlags.Instance | BindingFlags.Public |
                                                       BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = mi.GetParameters();
                    if (collider && ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(typeof(Collider2D)))
                        return new Message { method = mi, takesArg = true };
                    if (ps.Length == 0) zero = mi;
                }
                if (zero != null) return new Message { method = zero, takesArg = false };
            }
            return null;
        }
    }
}
