// Stand-in for the Unity engine (part: the player loop, run by a host), written for this project; it draws nothing.
// The host calls Frame() and feeds input; behaviours get their messages and coroutines in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float frameTime = 1f / 30f;
        public static float fixedDeltaTime = 0.02f;
        public static DateTime startTime = DateTime.Now;
        public static TextWriter log = Console.Out;                 // where Debug.Log writes (errors go to stderr)
        public static readonly List<Exception> exceptions = new List<Exception>(); // exceptions thrown by game code
        public static string lastOpenedURL;                         // set by Application.OpenURL
        public static bool quitRequested;                           // set by Application.Quit
        public static readonly List<string> playedClips = new List<string>(); // every clip an AudioSource played

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
        static readonly List<(Behaviour owner, double at, string method)> timedEvents = new List<(Behaviour, double, string)>();
        static readonly List<Action> posted = new List<Action>();
        internal static int deferDepth;

        internal static double time, fixedTime, realtime, levelLoadTime;
        internal static float timeScale = 1f;
        internal static int frameCount;
        internal static bool inFixed;
        internal static double Now => inFixed ? fixedTime : time;
        const double Eps = 1e-6;

        public static void RegisterScene(int buildIndex, string name, Action build) => SceneManager.registry[buildIndex] = (name, build);

        public static IEnumerable<GameObject> AllObjects() => objects.ToList();

        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); timedEvents.Clear(); posted.Clear();
            SceneManager.Clear();
            startTime = startTime.AddSeconds(realtime);   // the wall clock goes on across a restart
            time = fixedTime = realtime = levelLoadTime = 0;
            timeScale = 1f; frameCount = 0; deferDepth = 0; inFixed = false;
            Input.Clear();
            exceptions.Clear(); playedClips.Clear(); lastOpenedURL = null; quitRequested = false;
            Social.reported.Clear(); Analytics.Analytics.events.Clear();
        }

        public static void Frame()
        {
            frameCount++;
            SceneManager.ProcessOperations();
            foreach (var a in posted.ToArray()) { posted.Remove(a); Guard(a); }
            RunStarts();
            while (fixedTime + fixedDeltaTime <= time + Eps)
            {
                fixedTime += fixedDeltaTime;
                inFixed = true;
                Broadcast("FixedUpdate");
                Resume(c => c.wait is WaitForFixedUpdate);
                inFixed = false;
            }
            ClickThroughColliders();
            Broadcast("Update");
            Resume(ReadyAfterUpdate);
            RunTimedEvents();
            Broadcast("LateUpdate");
            Resume(c => c.wait is WaitForEndOfFrame);
            foreach (var d in destroyQueue.ToArray())
                if (d.at <= time + Eps) { destroyQueue.Remove(d); DestroyNow(d.obj); }
            behaviours.RemoveAll(b => b.destroyed);
            Input.EndFrame();
            // Game time grows by the fixed frameTime, scaled by timeScale, on each Frame() call,
            // whatever real time the host spends, unlike Unity, where Time.deltaTime follows the
            // measured frame duration; with the default 1/30 s and timeScale 1, thirty calls move
            // time by about one second.
            time += frameTime * timeScale;
            // Real time also advances only by frameTime per Frame(), ignoring timeScale, unlike
            // Unity's realtimeSinceStartup, which reads the wall clock; so WaitForSecondsRealtime
            // here counts frames.
            realtime += frameTime;
        }

        public static void Run(float seconds)
        {
            for (double t = 0; t < seconds - Eps; t += frameTime) Frame();
        }

        public static void Press(Vector3 worldPos) => Input.SetMouse(worldPos, true);
        public static void Release(Vector3 worldPos) => Input.SetMouse(worldPos, false);
        public static void Move(Vector3 worldPos) => Input.mousePos = worldPos;   // pointer moves, buttons unchanged
        public static void Key(KeyCode key) => Input.keysDown.Add(key);

        public static void Focus(bool focused)
        {
            var list = behaviours.Where(b => !b.destroyed && b.enabledState).ToList();
            foreach (var b in list) if (!b.destroyed) CallMessage(b, "OnApplicationFocus", focused);
            foreach (var b in list) if (!b.destroyed) CallMessage(b, "OnApplicationPause", !focused);
        }

        // ---- the event system's 2D raycaster ----

        static GameObject pressedObject;

        // A press and release on the same enabled collider clicks a Button on the collider's object.
        static void ClickThroughColliders()
        {
            if (!Input.down && !Input.up) return;
            var hit = Physics2D.OverlapCircleAll(Input.mousePos, 0, ~0).FirstOrDefault()?.gameObject;
            if (Input.down) pressedObject = hit;
            if (!Input.up || hit == null || hit != pressedObject) return;
            var button = hit.GetComponent<UI.Button>();
            if (button != null && button.enabled && button.interactable) Guard(button.onClick.Invoke);
        }

        // ---- objects and activation ----

        internal static void Register(GameObject go)
        {
            objects.Add(go);
            go.sceneData = SceneManager.building ?? SceneManager.active;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
            Refresh(c);
        }

        // Brings one component in line with its object's activity: Awake on first activation, OnEnable/OnDisable
        // when its effective state changes, coroutines stopped when the object goes inactive.
        internal static void Refresh(Component c)
        {
            if (deferDepth > 0 || c.destroyed || c._go == null || c._go.destroyed) return;
            bool active = c._go.activeInHierarchy;
            if (active && !c.awoken)
            {
                c.awoken = true;
                if (c is MonoBehaviour m) CallMessage(m, "Awake", null);
                if (c.destroyed) return;
                active = c._go.activeInHierarchy;
            }
            if (!active && c is MonoBehaviour mb) StopCoroutines(mb, _ => true);
            if (c is Behaviour b)
            {
                bool eff = active && b.enabled;
                if (eff == b.enabledState) return;
                b.enabledState = eff;
                if (eff) b.OnEnabled(); else b.OnDisabled();
            }
        }

        internal static void RefreshTree(GameObject g)
        {
            if (deferDepth > 0) return;
            foreach (var c in g.components.ToArray()) Refresh(c);
            foreach (var ch in g._transform.children.ToArray()) RefreshTree(ch._go);
        }

        internal static void RefreshAll()
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray()) Refresh(c);
        }

        internal static void QueueDestroy(Object obj, float t) => destroyQueue.Add((obj, Now + t));

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                var tree = g.GetComponentsInChildren<Transform>(true).Select(t => t._go).ToList();
                foreach (var x in tree) foreach (var c in x.components.ToArray()) Disable(c);
                foreach (var x in tree) foreach (var c in x.components.ToArray()) EndComponent(c);
                foreach (var x in tree) { x.destroyed = true; objects.Remove(x); }
                g._transform._parent?.children.Remove(g._transform);
            }
            else if (o is Transform) Debug.LogError("Can't destroy Transform component of '" + o.name + "'.");
            else if (o is Component c)
            {
                Disable(c);
                EndComponent(c);
                c._go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void Disable(Component c)
        {
            if (c is MonoBehaviour mb) StopCoroutines(mb, _ => true);
            if (c is Behaviour b && b.enabledState) { b.enabledState = false; b.OnDisabled(); }
        }

        static void EndComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb && mb.awoken) CallMessage(mb, "OnDestroy", null);
            c.destroyed = true;
        }

        internal static void KeepOnLoad(Object target)
        {
            var g = target as GameObject ?? (target as Component)?._go;
            if (g != null) g._transform.root._go.sceneData = SceneManager.dontDestroy;
        }

        // ---- messages ----

        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Methods(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
                if (list.Count > 0) break;
            }
            return methodCache[(type, name)] = list.ToArray();
        }

        // Calls a message method (public or private, zero or one parameter) if the behaviour has it.
        internal static bool CallMessage(MonoBehaviour mb, string name, object arg) => CallMessage(mb, name, arg, out _);

        internal static bool CallMessage(MonoBehaviour mb, string name, object arg, out object result)
        {
            result = null;
            var ms = Methods(mb.GetType(), name);
            if (ms.Length == 0) return false;
            int want = arg == null ? 0 : 1;
            var m = ms.FirstOrDefault(x => x.GetParameters().Length == want) ?? ms[0];
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null
                : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try { result = m.Invoke(mb, args); }
            catch (Exception e) { Debug.LogException(e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e); }
            return true;
        }

        // Update, FixedUpdate and LateUpdate run every frame: they are called through compiled delegates.
        static readonly Dictionary<(Type, string), Action<MonoBehaviour>> fastCache = new Dictionary<(Type, string), Action<MonoBehaviour>>();

        static Action<MonoBehaviour> Fast(Type type, string name)
        {
            if (fastCache.TryGetValue((type, name), out var a)) return a;
            var m = Methods(type, name).FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m != null)
            {
                var p = Expression.Parameter(typeof(MonoBehaviour));
                a = Expression.Lambda<Action<MonoBehaviour>>(Expression.Call(Expression.Convert(p, type), m), p).Compile();
            }
            return fastCache[(type, name)] = a;
        }

        static void Broadcast(string message)
        {
            foreach (var b in behaviours.ToArray())
            {
                if (b.destroyed || !b.enabledState || !b.started) continue;
                var call = Fast(b.GetType(), message);
                if (call == null) continue;
                try { call(b); } catch (Exception e) { Debug.LogException(e); }
            }
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var todo = behaviours.Where(b => !b.destroyed && b.enabledState && !b.started).ToList();
                if (todo.Count == 0) return;
                foreach (var b in todo)
                {
                    if (b.destroyed || !b.enabledState || b.started) continue;
                    b.started = true;
                    if (CallMessage(b, "Start", null, out var r) && r is IEnumerator e) StartCoroutine(b, e);
                }
            }
        }

        internal static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Post(Action a) => posted.Add(a);   // runs at the start of the next frame

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!mb._go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines) if (c.owner == (object)mb && !c.done && which(c)) c.done = true;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var e = co.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
                co.wait = y;
                co.waitFrame = frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Now + w.seconds;
                return;
            }
        }

        static bool ReadyAfterUpdate(Coroutine c)
        {
            if (c.wait is WaitForFixedUpdate || c.wait is WaitForEndOfFrame || c.waitFrame >= frameCount) return false;
            switch (c.wait)
            {
                case WaitForSeconds _: return time + Eps >= c.resumeAt;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }

        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner._go.activeInHierarchy) { co.done = true; continue; }
                if (ready(co)) { co.wait = null; Step(co); }
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- animation events ----

        internal static void ScheduleEvent(Behaviour owner, float delay, string method) => timedEvents.Add((owner, Now + delay, method));
        internal static void CancelEvents(Behaviour owner) => timedEvents.RemoveAll(e => e.owner == (object)owner);

        static void RunTimedEvents()
        {
            foreach (var e in timedEvents.ToArray())
            {
                if (e.at > time + Eps) continue;
                timedEvents.Remove(e);
                if (!e.owner.destroyed && e.owner.enabledState) e.owner.gameObject.SendMessage(e.method);
            }
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent, bool worldStays)
        {
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.id = Object.NewId();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var src = original as GameObject ?? ((Component)original)._go;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone;
            deferDepth++;
            try
            {
                clone = CloneTree(src, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component sc) CopyFields(sc, (Component)pair.Value, map);
                clone.name = src.name + "(Clone)";
                if (parent != null && !worldStays) clone._transform.SetParent(parent, false);
                else
                {
                    var t = clone._transform;   // a root for now: its local values are world values
                    t._localPosition = src._transform.position; t._localScale = src._transform.lossyScale; t._localEuler = src._transform.eulerAngles;
                    if (parent != null) t.SetParent(parent, true);
                }
            }
            finally { deferDepth--; }
            RefreshTree(clone);
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            g._activeSelf = src._activeSelf;
            if (src._transform is RectTransform) g.AddComponent<RectTransform>();
            g._transform.CopyFrom(src._transform);
            map[src] = g;
            map[src._transform] = g._transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc._go = g;
                g.components.Add(nc);
                map[c] = nc;
                Added(nc);
            }
            foreach (var ch in src._transform.children)
            {
                var cc = CloneTree(ch._go, map);
                cc._transform._parent = g._transform;
                g._transform.children.Add(cc._transform);
            }
            return g;
        }

        const BindingFlags AllFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // Engine components copy all their state; game scripts copy what Unity serializes (public or
        // [SerializeField] fields). References inside the cloned hierarchy point at the clones.
        static void CopyFields(Component s, Component d, Dictionary<Object, Object> map)
        {
            if (s is Behaviour sb) ((Behaviour)d).SetEnabledSilently(sb.enabled);
            bool engine = s.GetType().Assembly == typeof(Object).Assembly;
            for (var t = s.GetType(); t != typeof(Transform) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(AllFields))
                    if (!f.IsInitOnly && (engine || Serialized(f))) f.SetValue(d, CloneValue(f.GetValue(s), map, 0));
        }

        static bool Serialized(FieldInfo f)
        {
            var ft = f.FieldType;
            if (typeof(Delegate).IsAssignableFrom(ft) || ft.IsInterface) return false;
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() != typeof(List<>)) return false;
            return (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) || f.IsDefined(typeof(SerializeField), false);
        }

        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var n) ? n : o;
                case string _: return v;
                case Delegate _: return v;
                case Events.UnityEventBase ev: return ev.Copy();
                case Array a:
                    var na = (Array)a.Clone();
                    for (int i = 0; i < a.Length; i++) na.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(CloneValue(x, map, depth + 1));
                    return nl;
                case IDictionary dict:
                    var nd = (IDictionary)Activator.CreateInstance(v.GetType());
                    foreach (DictionaryEntry de in dict) nd[de.Key] = CloneValue(de.Value, map, depth + 1);
                    return nd;
            }
            var type = v.GetType();
            // A reference to a class without [Serializable] is shared between original and clone
            // in this stub, unlike Unity, which does not serialize such a field and leaves the
            // clone's field at the value its own constructor or initializer gives.
            if (type.IsValueType || !type.IsDefined(typeof(SerializableAttribute), false) || depth > 8) return v;
            var copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(AllFields))
                    if (!f.IsInitOnly) f.SetValue(copy, CloneValue(f.GetValue(v), map, depth + 1));
            return copy;
        }
    }
}
