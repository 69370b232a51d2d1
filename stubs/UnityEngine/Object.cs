// Stands in for Unity's engine API: UnityEngine.Object (identity, destroyed-equals-null, Instantiate, Destroy, Find) and ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        [NonSerialized] internal int m_InstanceID;
        [NonSerialized] internal string m_Name = "";
        [NonSerialized] internal bool m_Destroyed;

        public Object() { m_InstanceID = ++s_NextId; }

        public virtual string name { get => m_Name; set => m_Name = value; }

        public int GetInstanceID() => m_InstanceID;

        internal static bool Alive(Object o) => !(o is null) && !o.m_Destroyed;

        static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = !Alive(a), bNull = !Alive(b);
            if (aNull && bNull) return true;
            if (aNull || bNull) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y) => CompareBaseObjects(x, y);
        public static bool operator !=(Object x, Object y) => !CompareBaseObjects(x, y);
        public static implicit operator bool(Object exists) => Alive(exists);

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return CompareBaseObjects(this, (Object)other);
        }
        public override int GetHashCode() => m_InstanceID;
        public override string ToString() => Alive(this) ? name + " (" + GetType().FullName + ")" : "null";

        // ---- Instantiate ----
        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false, false, default, default);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent, true, false, default, default, false);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Cloner.Clone(original, parent, true, false, default, default, instantiateInWorldSpace);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Clone(original, null, false, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Cloner.Clone(original, parent, true, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        // ---- Destroy ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (obj is null) return; Engine.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (obj is null) return; Engine.DestroyNow(obj); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, and the object is destroyed just as by the
        /// one-argument overload. Unity refuses to destroy an asset, with an error, unless this
        /// flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => DestroyImmediate(obj);
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DestroyObject(Object obj, float t) => Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (!Alive(go) || go.m_IsAsset) return;
            if (!(go.transform.m_Parent is null)) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            go.m_SceneHandle = SceneManager.DontDestroyHandle;
        }

        // ---- Find ----
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type)
        {
            foreach (var o in Engine.FindAll(type)) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var o in Engine.FindAll(typeof(T))) list.Add((T)o);
            return list.ToArray();
        }
        public static Object[] FindObjectsOfType(Type type) => new List<Object>(Engine.FindAll(type)).ToArray();

        internal Object ShallowCopy()
        {
            var copy = (Object)MemberwiseClone();
            copy.m_InstanceID = ++s_NextId;
            copy.m_Destroyed = false;
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        /// <summary>
        /// This only constructs the instance and clears its name. Unity's CreateInstance also sends
        /// Awake and OnEnable to the new object, and this stub never does.
        /// </summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            return so;
        }
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var t in SafeTypes(asm))
                    if (t.Name == className && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
            return null;
        }
        static Type[] SafeTypes(Assembly a) { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, t => t != null); } }
    }

    // What Unity's serializer would carry over: used by Instantiate (deep copy) and by the scene placeholders.
    internal static class Serialization
    {
        internal static readonly Assembly EngineAssembly = typeof(Object).Assembly;

        internal static bool IsEngineType(Type t) => t.Assembly == EngineAssembly;

        internal static bool IsEngineBase(Type t) =>
            t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(object);

        internal static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return IsSerializableType(f.FieldType, 0);
        }

        internal static bool IsSerializableType(Type t, int depth)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            if (depth > 0 && IsCollection(t)) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0], depth + 1);
            if (IsEngineType(t) && t.IsValueType) return true;
            return IsCustomSerializable(t);
        }

        static bool IsCollection(Type t) => t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>));

        internal static bool IsCustomSerializable(Type t) =>
            !t.IsGenericType && !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t)
            && t.IsDefined(typeof(SerializableAttribute), false) && !IsFrameworkType(t);

        static bool IsFrameworkType(Type t)
        {
            string n = t.Assembly.GetName().Name;
            return n == "System.Private.CoreLib" || n.StartsWith("System.", StringComparison.Ordinal) || n == "mscorlib" || n == "netstandard" || n.StartsWith("Newtonsoft.", StringComparison.Ordinal);
        }

        // Instance fields of t and its bases that Unity would serialize, stopping at the engine's base classes.
        internal static IEnumerable<FieldInfo> Fields(Type type, bool gameOnly)
        {
            for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                if (engine && gameOnly) continue;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!engine && !IsSerializedField(f)) continue;
                    yield return f;
                }
            }
        }
    }

    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool hasParent, bool setPose, Vector3 pos, Quaternion rot, bool worldStays = false)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo is null)
            {
                // Objects that are neither GameObjects nor components are copied memberwise, so
                // reference-type fields such as lists, arrays and serializable class instances
                // stay shared with the original. Unity's Instantiate copies serialized fields into
                // new values instead.
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyStructure(srcGo, map);
            foreach (var pair in new List<KeyValuePair<Object, Object>>(map))
                if (pair.Key is Component sc && !(pair.Key is Transform)) CopyFields(sc, pair.Value, map, true, 0);
                else if (pair.Key is RectTransform srt) CopyFields(srt, pair.Value, map, true, 0);

            root.name = srcGo.name + "(Clone)";
            Transform src = srcGo.transform, dst = root.transform;
            if (hasParent && !(parent is null)) dst.SetParentNoNotify(parent);
            if (setPose)
            {
                dst.position = pos;
                dst.rotation = rot;
                dst.localScale = src.localScale;
            }
            else if (!hasParent || parent is null || worldStays)
            {
                dst.position = src.position;
                dst.rotation = src.rotation;
                dst.localScale = hasParent && !(parent is null) ? Transform.Div(src.lossyScale, parent.lossyScale) : src.localScale;
            }
            root.m_ActiveSelf = srcGo.m_ActiveSelf;
            Engine.RefreshTree(root);
            return map[original];
        }

        static GameObject CopyStructure(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform, false);
            go.m_ActiveSelf = false; // nothing wakes until the whole copy is in place
            go.m_Tag = src.m_Tag;
            go.m_Layer = src.m_Layer;
            map[src] = go;
            Transform st = src.transform, dt = go.transform;
            map[st] = dt;
            dt.m_LocalPosition = st.m_LocalPosition;
            dt.m_LocalRotation = st.m_LocalRotation;
            dt.m_LocalScale = st.m_LocalScale;
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var nc = Engine.CreateComponent(go, c.GetType());
                nc.m_Enabled = c.m_Enabled;
                map[c] = nc;
            }
            foreach (var child in st.m_Children)
            {
                var cgo = CopyStructure(child.gameObject, map);
                cgo.m_ActiveSelf = child.gameObject.m_ActiveSelf;
                cgo.transform.SetParentNoNotify(dt);
            }
            return go;
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, bool isComponent, int depth)
        {
            foreach (var f in Serialization.Fields(src.GetType(), false))
            {
                bool engine = Serialization.IsEngineType(f.DeclaringType);
                if (TryCloneValue(f.GetValue(src), map, engine, depth, out object v)) f.SetValue(dst, v);
            }
        }

        static bool TryCloneValue(object v, Dictionary<Object, Object> map, bool lenient, int depth, out object result)
        {
            result = v;
            if (v == null) return true;
            if (v is Object o) { if (map.TryGetValue(o, out var m)) result = m; return true; }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is decimal) return true;
            if (t.IsValueType) return true;
            if (v is Array arr)
            {
                if (arr.Rank != 1) return lenient;
                var na = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    if (TryCloneValue(arr.GetValue(i), map, lenient, depth + 1, out var e)) na.SetValue(e, i);
                result = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var item in src) nl.Add(TryCloneValue(item, map, lenient, depth + 1, out var e) ? e : null);
                result = nl;
                return true;
            }
            // A UnityEvent field gets a new empty event, so persistent listeners set on the
            // original are not carried over. Unity's Instantiate copies them.
            if (v is UnityEventBase) { result = Activator.CreateInstance(t, true); return true; }
            if (depth < 7 && Serialization.IsCustomSerializable(t))
            {
                object inst = Placeholders.NewInstance(t);
                CopyFields(v, inst, map, false, depth + 1);
                result = inst;
                return true;
            }
            return lenient;
        }
    }
}
