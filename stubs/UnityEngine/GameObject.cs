// Stands in for Unity's engine API: GameObject (name, tag, activity, components, Find).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal string m_Tag = "Untagged";
        internal int m_Layer;
        internal bool m_IsAsset;
        internal int m_SceneHandle;
        internal long m_Seq;

        public GameObject() : this("GameObject") { }
        public GameObject(string name) : this(name, false, false) { }
        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components ?? Type.EmptyTypes, typeof(RectTransform)) >= 0, false)
        {
            if (components == null) return;
            foreach (var t in components) if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }

        internal GameObject(string name, bool rect, bool asset)
        {
            m_Name = name ?? "";
            m_IsAsset = asset;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Engine.RegisterGameObject(this);
        }

        internal static GameObject CreateAsset(string name) => new GameObject(name, false, true);

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        /// <summary>
        /// In this stub any string is stored as the tag, and null or empty becomes Untagged. Unity
        /// instead throws a UnityException when the tag is not defined in the Tag Manager.
        /// </summary>
        public string tag { get => m_Tag; set => m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        /// <summary>
        /// In this stub any int is stored as the layer. Unity instead logs an error and keeps the
        /// old layer when the value lies outside 0 to 31.
        /// </summary>
        public int layer { get => m_Layer; set => m_Layer = value; }
        public bool isStatic { get; set; }
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return !m_Destroyed;
            }
        }
        [Obsolete] public bool active { get => activeInHierarchy; set => SetActive(value); }
        public Scene scene => new Scene(Root.m_SceneHandle);
        internal GameObject Root { get { Transform t = m_Transform; while (!(t.m_Parent is null)) t = t.m_Parent; return t.m_GameObject; } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            Engine.RefreshTree(this);
        }

        public bool CompareTag(string tag) => m_Tag == tag;

        // ---- components ----
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return null;
            if (componentType == typeof(RectTransform)) { EnsureRectTransform(); return m_Transform; }
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("Cannot add component of type " + componentType.Name);
                return null;
            }
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null) return null;
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (req == null) continue;
                    if (req == typeof(RectTransform)) EnsureRectTransform();
                    else if (GetComponent(req) is null && !req.IsAbstract) AddComponent(req);
                }
            var c = Engine.CreateComponent(this, componentType);
            Engine.RefreshComponent(c);
            return c;
        }

        internal void EnsureRectTransform()
        {
            if (m_Transform is RectTransform) return;
            Transform old = m_Transform;
            var rt = new RectTransform();
            rt.m_GameObject = this;
            rt.m_LocalPosition = old.m_LocalPosition;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            rt.m_Parent = old.m_Parent;
            if (!(old.m_Parent is null)) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
            rt.m_Children.AddRange(old.m_Children);
            foreach (var ch in rt.m_Children) ch.m_Parent = rt;
            old.m_Children.Clear();
            m_Components[m_Components.IndexOf(old)] = rt;
            m_Transform = rt;
            old.m_Destroyed = true;
            Engine.RegisterComponent(rt);
        }

        internal static bool Matches(Component c, Type type) => !c.m_Destroyed && type.IsInstanceOfType(c);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components) if (Matches(c, type)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components) if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public T[] GetComponents<T>() { var l = new List<T>(); GetComponents(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in m_Components) if (Matches(c, typeof(T))) results.Add((T)(object)c);
        }
        public Component[] GetComponents(Type type)
        {
            var l = new List<Component>();
            foreach (var c in m_Components) if (Matches(c, type)) l.Add(c);
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            var c = GetComponent(type);
            if (!(c is null)) return c;
            foreach (var ch in m_Transform.m_Children)
            {
                var r = ch.m_GameObject.GetComponentInChildren(type, includeInactive);
                if (!(r is null)) return r;
            }
            return null;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<T>();
            foreach (var c in GetComponentsInChildren(typeof(T), includeInactive)) l.Add((T)(object)c);
            return l.ToArray();
        }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var l = new List<Component>();
            CollectInChildren(type, includeInactive, l);
            return l.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> l)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in m_Components) if (Matches(c, type)) l.Add(c);
            foreach (var ch in m_Transform.m_Children) ch.m_GameObject.CollectInChildren(type, includeInactive, l);
        }

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                var c = t.m_GameObject.GetComponent(type);
                if (!(c is null)) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>() => GetComponentsInParent<T>(false);
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var l = new List<T>();
            for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
            {
                if (!includeInactive && !t.m_GameObject.activeInHierarchy) continue;
                foreach (var c in t.m_GameObject.m_Components) if (Matches(c, typeof(T))) l.Add((T)(object)c);
            }
            return l.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed) any |= Engine.SendMessageTo(mb, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            // Every level sends with DontRequireReceiver, and the options only pass down to the
            // children, so this stub never logs a missing-receiver error. Unity logs one under
            // RequireReceiver when nothing in the hierarchy handles the message.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (var ch in m_Transform.m_Children.ToArray()) ch.m_GameObject.BroadcastMessage(methodName, parameter, options);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // The options argument is ignored and each object is sent to with DontRequireReceiver,
            // so a message that no object handles passes silently. Unity instead logs a
            // no-receiver error under RequireReceiver.
            for (Transform t = m_Transform; !(t is null); t = t.m_Parent) t.m_GameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        // ---- static find ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name[0] == '/';
            string path = rootOnly ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (var go in Engine.LiveObjects())
            {
                if (go.m_Name != first || !go.activeInHierarchy) continue;
                if (rootOnly && !(go.m_Transform.m_Parent is null)) continue;
                if (slash < 0) return go;
                var t = go.m_Transform.Find(path.Substring(slash + 1));
                if (!(t is null) && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in Engine.LiveObjects()) if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var l = new List<GameObject>();
            foreach (var go in Engine.LiveObjects()) if (go.m_Tag == tag && go.activeInHierarchy) l.Add(go);
            return l.ToArray();
        }
    }
}
