// Stand-in for the Unity engine's object model (not the engine): Object with Unity's "fake null",
// GameObject, Component, Behaviour, MonoBehaviour and their messages, driven by UnityEngine.Host.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        private string m_Name;
        private static int s_NextId;
        private readonly int m_InstanceId = ++s_NextId;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        public int GetInstanceID() { return m_InstanceId; }

        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

        public override int GetHashCode() { return m_InstanceId; }

        public override string ToString() { return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Deferred to the end of the frame (or until t seconds of game time have passed).</summary>
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) Engine.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj)) obj.DestroyNow();
        }

        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // The root of the tree is marked, so calling this on a child keeps its whole
            // hierarchy, while Unity acts only on root objects and just warns for a child.
            if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
        }

        public static Object Instantiate(Object original) { return Clone(original, null); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Clone(original, null);
            GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
            if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
            return copy;
        }

        private static Object Clone(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.CloneTree(parent);
            if (original is Component c)
            {
                GameObject copy = c.gameObject.CloneTree(parent);
                int index = c.gameObject.m_Components.IndexOf(c);
                return copy.m_Components[index];
            }
            // Other objects get a shallow field copy that shares arrays and references with the
            // original, whereas Unity's Instantiate makes a separate copy of the object's
            // serialized data.
            Object o = (Object)original.MemberwiseClone();
            o.m_Name = original.m_Name + "(Clone)";
            return o;
        }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_InScene;
        internal bool m_DontDestroy;
        internal bool m_WasActive;
        private Transform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_InScene = inScene;
            m_Transform = new Transform();
            Attach(m_Transform);
            if (inScene) Engine.AddRoot(this);
            m_WasActive = activeInHierarchy;
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.gameObject.m_ActiveSelf) return false;
                return m_InScene;
            }
        }

        /// <summary>
        /// This compares the strings only, while Unity reports an error when the tag is not defined
        /// in its tag list.
        /// </summary>
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshActive();
        }

        /// <summary>Runs Awake/OnEnable or OnDisable on this object and its children whose state changed.</summary>
        internal void RefreshActive()
        {
            bool now = activeInHierarchy;
            if (now != m_WasActive)
            {
                m_WasActive = now;
                foreach (Component c in m_Components.ToArray())
                    if (c is Behaviour b && !b.m_Destroyed) b.OnHierarchyActive(now);
            }
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.RefreshActive();
        }

        private void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            // This returns the existing Transform, while Unity refuses to add a second Transform
            // and returns null.
            if (type == typeof(Transform)) return m_Transform;
            if (typeof(RectTransform).IsAssignableFrom(type) || typeof(EventSystems.UIBehaviour).IsAssignableFrom(type))
                MakeRectTransform();
            if (type == typeof(RectTransform)) return m_Transform;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            // As Unity's serializer does, a public UnityEvent field starts as an empty event, not null.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && IsUnityEvent(f.FieldType)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
            Attach(c);
            if (c is Behaviour b && activeInHierarchy) b.OnHierarchyActive(true);
            return c;
        }

        private static bool IsUnityEvent(Type t)
        {
            for (; t != null; t = t.BaseType)
                if (t == typeof(Events.UnityEvent) || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Events.UnityEvent<>)) return true;
            return false;
        }

        private void MakeRectTransform()
        {
            if (m_Transform is RectTransform) return;
            var rect = new RectTransform();
            rect.CopyFrom(m_Transform);
            m_Components[m_Components.IndexOf(m_Transform)] = rect;
            rect.m_GameObject = this;
            m_Transform.m_Destroyed = true;
            m_Transform = rect;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>() { return m_Components.Where(c => !c.m_Destroyed).OfType<T>().ToArray(); }

        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }

        private static void Collect<T>(GameObject go, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !go.m_ActiveSelf) return;
            list.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.m_Transform.m_Children) Collect(child.gameObject, list, includeInactive);
        }

        /// <summary>Finds an active object in the scene by name, or by a path "a/b" from a root.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject root in Engine.Roots())
            {
                if (parts.Length > 1)
                {
                    if (root.name != parts[0]) continue;
                    Transform t = root.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    continue;
                }
                GameObject found = FindIn(root, name);
                if (found != null) return found;
            }
            return null;
        }

        private static GameObject FindIn(GameObject go, string name)
        {
            if (!go.m_ActiveSelf) return null;
            if (go.name == name) return go;
            foreach (Transform child in go.m_Transform.m_Children)
            {
                GameObject found = FindIn(child.gameObject, name);
                if (found != null) return found;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyNow();
            bool wasActive = activeInHierarchy;
            foreach (Component c in m_Components.ToArray()) c.Remove(wasActive);
            m_Transform.SetParentRaw(null);
            Engine.RemoveRoot(this);
            m_Destroyed = true;
        }

        /// <summary>Copies this object tree with its components; references inside the tree point at the copies.</summary>
        internal GameObject CloneTree(Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(this, map);
            copy.name = name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component c) RemapFields(c, map);
            copy.m_InScene = true;
            if (parent != null) copy.m_Transform.SetParentRaw(parent);
            else Engine.AddRoot(copy);
            foreach (Object o in map.Values)
                if (o is GameObject g) { g.m_InScene = true; g.m_WasActive = false; }
            copy.RefreshActive();
            return copy;
        }

        private static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false) { m_ActiveSelf = src.m_ActiveSelf, layer = src.layer, tag = src.tag };
            map[src] = go;
            go.m_Components.Clear();
            foreach (Component c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                var cc = (Component)c.ShallowCopy();
                cc.ResetCopy();
                cc.m_GameObject = go;
                go.m_Components.Add(cc);
                map[c] = cc;
                if (c is Transform t) { go.m_Transform = (Transform)cc; go.m_Transform.m_Parent = null; go.m_Transform.m_Children.Clear(); }
            }
            foreach (Transform child in src.m_Transform.m_Children)
            {
                GameObject cg = CopyTree(child.gameObject, map);
                cg.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(cg.m_Transform);
            }
            return go;
        }

        private static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) copy.SetValue(me, i);
                        f.SetValue(c, copy);
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public override string name { get { return m_GameObject?.name; } set { m_GameObject.name = value; } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

        internal virtual void ResetCopy() { }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // Destroying a Transform destroys its whole GameObject here, while Unity refuses to
            // destroy a Transform and only logs an error.
            if (this is Transform) { m_GameObject.DestroyNow(); return; }
            Remove(m_GameObject.activeInHierarchy);
        }

        internal virtual void Remove(bool wasActive)
        {
            m_GameObject.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnabledCalled;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_GameObject != null && m_GameObject.activeInHierarchy && m_Awoken) SetEnabledState(value);
            }
        }

        public bool isActiveAndEnabled { get { return m_EnabledCalled && !m_Destroyed; } }

        internal override void ResetCopy() { m_Awoken = m_Started = m_EnabledCalled = false; }

        internal void OnHierarchyActive(bool active)
        {
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                Engine.Register(this);
                Engine.SendMessage(this, "Awake");
                if (m_Destroyed) return;
            }
            SetEnabledState(active && m_Enabled);
        }

        private void SetEnabledState(bool on)
        {
            if (on == m_EnabledCalled) return;
            m_EnabledCalled = on;
            if (!on && this is MonoBehaviour mb) mb.StopAllCoroutines();
            Engine.SendMessage(this, on ? "OnEnable" : "OnDisable");
        }

        internal override void Remove(bool wasActive)
        {
            if (m_EnabledCalled) { m_EnabledCalled = false; Engine.SendMessage(this, "OnDisable"); }
            if (this is MonoBehaviour mb) mb.StopAllCoroutines();
            base.Remove(wasActive);
            if (m_Awoken) Engine.SendMessage(this, "OnDestroy");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // This starts even on an inactive object, while Unity logs an error and starts no
            // coroutine there.
            var co = new Coroutine(this, routine);
            m_Coroutines.Add(co);
            co.Step();
            if (!co.m_Done) Engine.AddCoroutine(co);
            else m_Coroutines.Remove(co);
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.m_Done = true;
            m_Coroutines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines) c.m_Done = true;
            m_Coroutines.Clear();
        }

        internal override void ResetCopy()
        {
            base.ResetCopy();
            typeof(MonoBehaviour).GetField(nameof(m_Coroutines), BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, new List<Coroutine>());
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A running coroutine: a stack of iterators, resumed by the frame loop when what it waits on is done.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal float m_WakeTime;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal void Step()
        {
            while (!m_Done && m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); m_Done = true; break; }
                if (!more) { m_Stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator nested) { m_Stack.Push(nested); continue; }
                m_Wait = cur;
                if (cur is WaitForSeconds w) m_WakeTime = Time.time + w.m_Seconds;
                return;
            }
            m_Done = true;
            m_Owner?.m_Coroutines.Remove(this);
        }

        /// <summary>True when the value it yielded lets it go on in this phase of the frame.</summary>
        internal bool Ready(bool endOfFrame)
        {
            switch (m_Wait)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.time >= m_WakeTime;
                case AsyncOperation op: return !endOfFrame && op.isDone;
                case WWW www: return !endOfFrame && www.isDone;
                case Coroutine co: return !endOfFrame && co.m_Done;
                default: return !endOfFrame;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    /// <summary>
    /// The header and tooltip texts are discarded, while Unity's attributes keep them in public
    /// fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName, int order = 0) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        /// <summary>
        /// This takes one type only, while Unity also has constructors for two and three required
        /// types.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
