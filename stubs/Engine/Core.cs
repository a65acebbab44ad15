// Stand-in for the Unity engine (part: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform,
// coroutines, attributes), written for this project; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Only RequireReceiver is defined in this stub, unlike Unity, whose SendMessageOptions also
    /// has DontRequireReceiver, so a call here cannot ask for a miss to pass silently.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver }

    public class Object
    {
        static int nextId;
        internal static int NewId() => ++nextId;
        internal int id = NewId();
        internal bool destroyed;
        string _name = "";

        public virtual string name { get => _name; set => _name = value; }
        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override int GetHashCode() => id;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);

        static bool Alive(Object o) => !(o is null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b)
        {
            bool aliveA = Alive(a), aliveB = Alive(b);
            if (!aliveA || !aliveB) return !aliveA && !aliveB;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (Alive(obj)) EngineHost.QueueDestroy(obj, t);
        }
        public static void DontDestroyOnLoad(Object target) => EngineHost.KeepOnLoad(target);

        /// <summary>
        /// Only components are collected, so FindObjectsOfType&lt;GameObject&gt;() gives an empty
        /// array in this stub, unlike Unity, which returns the active GameObjects; loaded
        /// ScriptableObjects are never found here either, though Unity finds them.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var go in EngineHost.objects)
                if (go._transform._parent == null) list.AddRange(go.GetComponentsInChildren<T>(false));
            return list.ToArray();
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
            => (T)EngineHost.Clone(original, parent, instantiateInWorldSpace);
    }

    public class ScriptableObject : Object { }

    public sealed class GameObject : Object
    {
        internal Transform _transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool _activeSelf = true;
        internal bool isAsset;
        internal SceneData sceneData;

        /// <summary>
        /// Any int is stored in this stub, unlike Unity, which accepts only layers 0 to 31 and logs
        /// an error for other values.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is stored in this stub, unlike Unity, which throws when the tag is not
        /// defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            _transform = new Transform { _go = this };
            components.Add(_transform);
            if (!asset) EngineHost.Register(this);
        }

        public GameObject gameObject => this;
        public Transform transform => _transform;
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy
            => !destroyed && !isAsset && _activeSelf && (_transform.parent is null || _transform.parent._go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            EngineHost.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (req.m_Type0 != null && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            if (type == typeof(RectTransform)) return _transform is RectTransform rt ? rt : ReplaceTransform();
            if (type == typeof(Transform)) return _transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c._go = this;
            components.Add(c);
            EngineHost.Added(c);
            return c;
        }

        RectTransform ReplaceTransform()
        {
            var old = _transform;
            var rt = new RectTransform { _go = this };
            rt.CopyFrom(old);
            rt._parent = old._parent;
            if (old._parent != null) old._parent.children[old._parent.children.IndexOf(old)] = rt;
            rt.children.AddRange(old.children);
            foreach (var ch in rt.children) ch._parent = rt;
            _transform = rt;
            components[0] = rt;
            old.destroyed = true;
            return rt;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default;
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (var c in g.components) if (c is T t && !c.destroyed) list.Add(t);
            foreach (var ch in g._transform.children.ToArray()) Collect(ch._go, includeInactive, list);
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            int receivers = 0;
            if (activeInHierarchy)
                foreach (var c in components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && EngineHost.CallMessage(mb, methodName, value)) receivers++;
            if (receivers == 0 && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        public static GameObject Find(string name)
        {
            var parts = name.Trim('/').Split('/');
            foreach (var go in EngineHost.objects)
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go._transform;
                int i = parts.Length - 1;
                while (i > 0 && t._parent != null && t._parent._go.name == parts[i - 1]) { t = t._parent; i--; }
                if (i == 0 && (!name.StartsWith("/") || t._parent == null)) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject _go;
        internal bool awoken;

        public GameObject gameObject => _go;
        public Transform transform => _go?._transform;
        public override string name { get => _go != null ? _go.name : base.name; set { if (_go != null) _go.name = value; else base.name = value; } }

        public T GetComponent<T>() => _go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool enabledState;   // OnEnable has run and OnDisable not yet

        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; EngineHost.Refresh(this); }
        }
        public bool isActiveAndEnabled => enabledState;
        internal void SetEnabledSilently(bool value) => _enabled = value;

        internal virtual void OnEnabled() { }
        internal virtual void OnDisabled() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void OnEnabled() => EngineHost.CallMessage(this, "OnEnable", null);
        internal override void OnDisabled() => EngineHost.CallMessage(this, "OnDisable", null);

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine) => EngineHost.StopCoroutines(this, c => c.root == routine);
        public void StopAllCoroutines() => EngineHost.StopCoroutines(this, c => true);
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 _localPosition;
        internal Vector3 _localScale = Vector3.one;
        internal Vector3 _localEuler;

        internal void CopyFrom(Transform o)
        {
            _localPosition = o._localPosition; _localScale = o._localScale; _localEuler = o._localEuler;
        }

        // Rotation is kept as Euler angles and does not turn child positions (the game is flat 2D).
        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }
        public Vector3 localScale { get => _localScale; set => _localScale = value; }
        public Vector3 localEulerAngles { get => _localEuler; set => _localEuler = value; }
        public Vector3 lossyScale => _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale);
        public Vector3 position
        {
            get => _parent == null ? _localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, _localPosition);
            set => _localPosition = _parent == null ? value : Div(value - _parent.position, _parent.lossyScale);
        }
        public Vector3 eulerAngles
        {
            get => _parent == null ? _localEuler : _parent.eulerAngles + _localEuler;
            set => _localEuler = _parent == null ? value : value - _parent.eulerAngles;
        }

        static Vector3 Div(Vector3 a, Vector3 s)
            => new Vector3(s.x == 0 ? 0 : a.x / s.x, s.y == 0 ? 0 : a.y / s.y, s.z == 0 ? 0 : a.z / s.z);

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p is null || p.destroyed) p = null;
            if (ReferenceEquals(p, _parent)) return;
            var pos = position; var scale = lossyScale; var euler = eulerAngles;
            var scene = root._go.sceneData;
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this); else _go.sceneData = scene;
            if (worldPositionStays)
            {
                position = pos;
                _localScale = p == null ? scale : Div(scale, p.lossyScale);
                eulerAngles = euler;
            }
            EngineHost.RefreshTree(_go);
        }
    }

    public class YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        double until = -1;
        public float waitTime;
        public WaitForSecondsRealtime(float time) { waitTime = time; }

        // First asked when the coroutine yields it, so the wait starts then.
        public override bool keepWaiting
        {
            get
            {
                if (until < 0) until = EngineHost.realtime + waitTime;
                if (EngineHost.realtime + 1e-6 < until) return true;
                until = -1;
                return false;
            }
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int waitFrame;
        internal double resumeAt;
        internal bool done;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// Only the one-type form exists in this stub, unlike Unity, whose attribute also takes two
        /// or three required types (kept in m_Type1 and m_Type2); AddComponent here reads only
        /// m_Type0.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public sealed class HideInInspector : Attribute { }
}
