// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): written from the game's calls, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;
        public virtual string name { get { return _name; } set { _name = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = !a, bn = !b;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && !this; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static Object Instantiate(Object original) { return Clone(original, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object c = Clone(original, null);
            Transform t = c is GameObject g ? g.transform : ((Component)c).transform;
            t.position = position;
            t.rotation = rotation;
            return c;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }

        static Object Clone(Object original, Transform parent)
        {
            GameObject src = original is GameObject g ? g : ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(src, map);
            if (parent) copy.transform.SetParent(parent, false);
            foreach (var pair in map)
                if (pair.Key is MonoBehaviour) CopyFields(pair.Key, pair.Value, map);
            copy.name = src.name + "(Clone)";
            if (copy.activeInHierarchy) copy.Activate();
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            go.tag = src.tag; go.layer = src.layer; go.activeSelf0 = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component n;
                if (c is MonoBehaviour) n = (Component)Activator.CreateInstance(c.GetType(), true);
                else n = c.CloneHolder();
                n.gameObject0 = go;
                if (n is Behaviour b && c is Behaviour cb) b.enabled0 = cb.enabled0;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
                    if (!Serializable(f.FieldType)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            // Any value type passes, so a struct without Serializable is copied, which Unity would
            // skip. A plain class field, even one marked Serializable, fails here and keeps the
            // clone's own constructed value, where Unity deep-copies it.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t);
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is System.Array a)
            {
                var n = (System.Array)a.Clone();
                for (int i = 0; i < n.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in l) n.Add(CopyValue(e, map));
                return n;
            }
            return v;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj) Engine.destroyQueue.Add((obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
            // Any object marks the root of its hierarchy as kept. Unity keeps only root objects,
            // or components on them, and warns for a child instead.
            g.transform.root.gameObject.keep = true;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject g in Engine.objects.ToArray())
                if (g.activeInHierarchy) { T c = g.GetComponent<T>(); if (c) return c; }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf0 = true, keep, awoken;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool activate)
        {
            this.name = name;
            transform = new Transform { gameObject0 = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return activeSelf0; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf0 && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (value == activeSelf0) return;
            bool was = activeInHierarchy;
            activeSelf0 = value;
            if (!was && activeInHierarchy) Activate();
            else if (was && !activeInHierarchy) Deactivate();
        }

        internal void Activate()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m) m.Wake();
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && m.enabled0 && activeInHierarchy) Engine.Call(m, "OnEnable");
                else if (c is Animation a && a.enabled0 && a.playAutomatically && a.clip) a.Play(); // its default clip, as the object turns on
            foreach (Transform t in transform.children.ToArray())
                if (t.gameObject.activeSelf0 && activeInHierarchy) t.gameObject.Activate();
        }

        internal void Deactivate()
        {
            foreach (Transform t in transform.children.ToArray())
                if (t.gameObject.activeSelf0) t.gameObject.Deactivate();
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m)
                {
                    m.coroutines.Clear();
                    if (m.enabled0 && m.awake) Engine.Call(m, "OnDisable");
                }
        }

        public Component AddComponent(Type type)
        {
            // No component named by a RequireComponent attribute is added first, unlike Unity,
            // which adds required components automatically.
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is MonoBehaviour) InitSerialized(c);
            c.gameObject0 = this;
            components.Add(c);
            if (c is MonoBehaviour m && activeInHierarchy)
            {
                m.Wake();
                if (m.enabled0) Engine.Call(m, "OnEnable");
            }
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && c) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c.GetType().Name == type && c) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && c).ToArray(); }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public T[] GetComponents<T>(bool enabledOnly) { return GetComponents<T>().Where(c => !(c is Behaviour b) || b.enabled0).ToArray(); }
        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(type, includeInactive, list);
            return list.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        void Collect(Type type, bool inactive, List<Component> list)
        {
            if (!inactive && !activeInHierarchy) return;
            list.AddRange(GetComponents(type));
            foreach (Transform t in transform.children) t.gameObject.Collect(type, inactive, list);
        }

        public bool CompareTag(string t) { return tag == t; }

        // Unity gives a script's serialized arrays, lists and strings empty values, never null.
        static void InitSerialized(Component c)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(c) != null) continue;
                    if (f.FieldType == typeof(string)) f.SetValue(c, "");
                    else if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1) f.SetValue(c, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
                    else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
                }
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split(new[] { '/' }, 2);
                foreach (GameObject g in Engine.objects)
                    if (g.name == parts[0] && g.transform.parent == null && g.activeInHierarchy)
                    {
                        Transform t = g.transform.Find(parts[1]);
                        if (t && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (GameObject g in Engine.objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Any tag string is accepted, so a tag that is not defined gives an empty array (and
            // null from FindWithTag), unlike Unity, which throws.
            return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

    }

    public class Component : Object
    {
        internal GameObject gameObject0;
        public GameObject gameObject { get { return gameObject0; } }
        public Transform transform { get { return gameObject0.transform; } }
        public override string name { get { return gameObject0.name; } set { gameObject0.name = value; } }
        public string tag { get { return gameObject0.tag; } set { gameObject0.tag = value; } }
        public Component GetComponent(Type type) { return gameObject0.GetComponent(type); }
        public T GetComponent<T>() { return gameObject0.GetComponent<T>(); }
        public Component GetComponent(string type) { return gameObject0.GetComponent(type); }
        public Component[] GetComponents(Type type) { return gameObject0.GetComponents(type); }
        public Component GetComponentInChildren(Type type) { return gameObject0.GetComponentInChildren(type); }
        public T GetComponentInChildren<T>() { return gameObject0.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return gameObject0.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return gameObject0.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject0.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject0.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string t) { return gameObject0.tag == t; }
        internal virtual Component CloneHolder() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        internal bool enabled0 = true;
        public bool enabled
        {
            get { return enabled0; }
            set
            {
                if (value == enabled0) return;
                enabled0 = value;
                if (this is MonoBehaviour m && gameObject0 != null && gameObject0.activeInHierarchy)
                {
                    if (value) { m.Wake(); Engine.Call(m, "OnEnable"); }
                    else Engine.Call(m, "OnDisable");
                }
            }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float waitUntil;
        internal int frame;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal void Wake()
        {
            if (awake) return;
            awake = true;
            Engine.Call(this, "Awake");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine();
            c.stack.Push(routine);
            // On an inactive object the routine never runs and a finished Coroutine comes back
            // silently, where Unity logs an error and does not start it.
            if (!gameObject0.activeInHierarchy) { c.done = true; return c; }
            coroutines.Add(c);
            Engine.Step(this, c);
            return c;
        }

        public void Invoke(string method, float time)
        {
            StartCoroutine(Later(method, time));
        }
        IEnumerator Later(string method, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, method);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool was = gameObject0.activeInHierarchy;
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool now = gameObject0.activeInHierarchy;
            if (!was && now) gameObject0.Activate();
            else if (was && !now) gameObject0.Deactivate();
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform root { get { return _parent == null ? this : _parent.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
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
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t._parent) if (t == p) return true; return false; }
        public void SetSiblingIndex(int i) { if (_parent != null) { _parent.children.Remove(this); _parent.children.Insert(Math.Min(i, _parent.children.Count), this); } }

        public Vector3 lossyScale
        {
            get { Vector3 s = _parent != null ? _parent.lossyScale : Vector3.one; return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z); }
        }
        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            return position + rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
        }
        public void Translate(Vector3 d) { Translate(d, Space.Self); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(Vector3 d, Space space) { position += space == Space.Self ? rotation * d : d; }
        public void Translate(float x, float y, float z, Space space) { Translate(new Vector3(x, y, z), space); }
        public void LookAt(Vector3 target) { Vector3 d = target - position; if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d); }
        public void LookAt(Transform target) { LookAt(target.position); }
    }

    public enum Space { World, Self }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
}
