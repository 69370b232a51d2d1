// Stands in for Unity's engine API: SceneManager/Scene (loads at the end of the frame through the host's scene builder) and the inspector-reference placeholders a scene file would have supplied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }

        public int handle => m_Handle;
        public string name => SceneManager.NameOf(m_Handle);
        /// <summary>
        /// The path is built from a fixed folder and the name, whereas Unity gives the scene
        /// asset's real path in the project.
        /// </summary>
        public string path => m_Handle == SceneManager.DontDestroyHandle ? "" : "Assets/Scenes/" + name + ".unity";
        public int buildIndex => m_Handle == SceneManager.DontDestroyHandle ? -1 : Array.IndexOf(SceneManager.BuildScenes, name);
        public bool isLoaded => IsValid() && (m_Handle == SceneManager.s_ActiveHandle || m_Handle == SceneManager.DontDestroyHandle || SceneManager.s_Additive.Contains(m_Handle));
        public bool isDirty => false;
        public int rootCount => GetRootGameObjects().Length;
        public bool IsValid() => m_Handle != 0 && SceneManager.s_Names.ContainsKey(m_Handle);
        public GameObject[] GetRootGameObjects()
        {
            var l = new List<GameObject>();
            foreach (var r in Engine.Roots) if (!r.m_Destroyed && r.m_SceneHandle == m_Handle) l.Add(r);
            return l.ToArray();
        }
        public void GetRootGameObjects(List<GameObject> rootGameObjects) { rootGameObjects.Clear(); rootGameObjects.AddRange(GetRootGameObjects()); }

        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object other) => other is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
    }

    public static class SceneManager
    {
        internal const int DontDestroyHandle = -1;
        // The scenes the code loads, in build order (LoadScene(int) and Scene.buildIndex use it).
        internal static readonly string[] BuildScenes = BuildList();
        internal static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        internal static readonly HashSet<int> s_Additive = new HashSet<int>();
        internal static int s_ActiveHandle;
        static int s_NextHandle;

        sealed class PendingLoad { public string Name; public LoadSceneMode Mode; public AsyncOperation Op; }
        static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        static SceneManager() { ResetState(); }

        static string[] BuildList()
        {
            // The build list is fixed in code, where Unity takes it from the build settings.
            var l = new List<string> { "Splash", "MainMenu" };
            for (int i = 1; i <= 17; i++) l.Add("City" + i);
            return l.ToArray();
        }

        internal static string NameOf(int handle) => handle == DontDestroyHandle ? "DontDestroyOnLoad" : (s_Names.TryGetValue(handle, out var n) ? n : "");

        internal static void ResetState()
        {
            s_Names.Clear();
            s_Additive.Clear();
            s_Pending.Clear();
            sceneLoaded = null;
            sceneUnloaded = null;
            activeSceneChanged = null;
            s_NextHandle = 0;
            s_ActiveHandle = NewHandle("");
        }

        static int NewHandle(string name)
        {
            int h = ++s_NextHandle;
            s_Names[h] = name;
            return h;
        }

        public static int sceneCount => 1 + s_Additive.Count;
        public static int sceneCountInBuildSettings => BuildScenes.Length;
        public static Scene GetActiveScene() => new Scene(s_ActiveHandle);
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded || scene.handle == DontDestroyHandle) return false;
            var old = GetActiveScene();
            s_ActiveHandle = scene.handle;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }
        public static Scene GetSceneByName(string name)
        {
            if (NameOf(s_ActiveHandle) == name) return GetActiveScene();
            foreach (var h in s_Additive) if (NameOf(h) == name) return new Scene(h);
            return default;
        }
        /// <summary>
        /// Only index 0 gives a scene, the active one; any other index gives an invalid scene, even
        /// while additive scenes are loaded, whereas Unity returns the loaded scene at that index.
        /// </summary>
        public static Scene GetSceneAt(int index) => index == 0 ? GetActiveScene() : default;
        public static Scene GetSceneByBuildIndex(int buildIndex) => buildIndex >= 0 && buildIndex < BuildScenes.Length ? GetSceneByName(BuildScenes[buildIndex]) : default;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Queue(sceneName, mode);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Queue(NameAt(sceneBuildIndex), mode);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Queue(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Queue(NameAt(sceneBuildIndex), mode);

        static string NameAt(int index)
        {
            if (index < 0 || index >= BuildScenes.Length) throw new ArgumentException("Scene with build index " + index + " couldn't be loaded because it is not in the build settings.");
            return BuildScenes[index];
        }

        /// <summary>
        /// Any name is queued, including one not in BuildScenes, and is then built through the
        /// host; Unity instead refuses a scene that is absent from the build settings.
        /// </summary>
        static AsyncOperation Queue(string name, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            op.m_Progress = 0f;
            s_Pending.Add(new PendingLoad { Name = name, Mode = mode, Op = op });
            return op;
        }

        // At the end of the frame, as Unity does: unload, build through the host, fill placeholders, wake the new objects, sceneLoaded.
        internal static void ProcessPendingLoads()
        {
            while (s_Pending.Count > 0)
            {
                var p = s_Pending[0];
                if (!p.Op.allowSceneActivation) { p.Op.m_Progress = 0.9f; return; }
                s_Pending.RemoveAt(0);
                Load(p.Name, p.Mode);
                p.Op.Complete();
            }
        }

        static void Load(string name, LoadSceneMode mode)
        {
            Scene old = GetActiveScene();
            if (mode == LoadSceneMode.Single)
            {
                var unloaded = new List<int> { old.handle };
                unloaded.AddRange(s_Additive);
                foreach (var root in Engine.Roots.ToArray())
                    if (!root.m_Destroyed && root.m_SceneHandle != DontDestroyHandle) Engine.DestroyGameObject(root, true);
                s_Additive.Clear();
                foreach (var h in unloaded)
                {
                    try { sceneUnloaded?.Invoke(new Scene(h)); } catch (Exception e) { Engine.Report(e); }
                }
            }
            int handle = NewHandle(name);
            if (mode == LoadSceneMode.Single) s_ActiveHandle = handle; else s_Additive.Add(handle);
            int previousActive = s_ActiveHandle;
            s_ActiveHandle = handle; // objects the builder makes go into the scene being loaded
            long firstSeq = Engine.Seq;
            Engine.DeferActivation = true;
            try
            {
                try { PlayerLoop.SceneBuilder?.Invoke(name); } catch (Exception e) { Engine.Report(e); }
                try { Placeholders.Fill(handle, firstSeq); } catch (Exception e) { Engine.Report(e); }
            }
            finally
            {
                Engine.DeferActivation = false;
                if (mode == LoadSceneMode.Additive) s_ActiveHandle = previousActive;
            }
            var fresh = new List<Component>();
            foreach (var c in Engine.Components) if (c.m_Seq > firstSeq && !c.m_Destroyed) fresh.Add(c);
            fresh.Sort((a, b) => a.m_Seq.CompareTo(b.m_Seq));
            foreach (var c in fresh) Engine.RefreshComponent(c);
            if (mode == LoadSceneMode.Single && old.handle != handle)
            {
                try { activeSceneChanged?.Invoke(old, new Scene(handle)); } catch (Exception e) { Engine.Report(e); }
            }
            Time.s_LevelLoadTime = Time.s_Time;
            try { sceneLoaded?.Invoke(new Scene(handle), mode); } catch (Exception e) { Engine.Report(e); }
        }
    }
}

namespace UnityEngine
{
    // Fills what a scene file would have set in the inspector: serialized fields of the game's scripts still null after the host built the scene.
    internal static class Placeholders
    {
        const int MaxDepth = 3;

        internal static bool IsGameComponent(Component c) => c is MonoBehaviour && !Serialization.IsEngineType(c.GetType());

        internal static object NewInstance(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
        }

        internal static void Fill(int sceneHandle, long firstSeq)
        {
            var queue = new Queue<KeyValuePair<MonoBehaviour, int>>();
            var filled = new HashSet<Component>();
            do
            {
                // the scene's own objects, then those that the host put under a placeholder
                foreach (var c in Engine.Components.ToArray())
                    if (c.m_Seq > firstSeq && !c.m_Destroyed && IsGameComponent(c) && c.m_GameObject.Root.m_SceneHandle == sceneHandle && !filled.Contains(c))
                        queue.Enqueue(new KeyValuePair<MonoBehaviour, int>((MonoBehaviour)c, 0));
                while (queue.Count > 0)
                {
                    var item = queue.Dequeue();
                    if (item.Key.m_Destroyed || !filled.Add(item.Key)) continue;
                    FillFields(item.Key, item.Key.GetType(), item.Key.m_GameObject, item.Value, 0, null, sceneHandle, firstSeq, queue);
                }
            } while (Engine.Components.Any(c => c.m_Seq > firstSeq && !c.m_Destroyed && IsGameComponent(c) && c.m_GameObject.Root.m_SceneHandle == sceneHandle && !filled.Contains(c)));
        }

        static int LengthOf(Type type, string field) => PlayerLoop.ArrayLength == null ? 0 : PlayerLoop.ArrayLength(type, field);

        // One slot of an inspector array or list, made as a single reference of the element's type would be.
        static object NewSlot(Type et, string key, string name, GameObject owner, int depth, int classDepth, int sceneHandle, long firstSeq, Queue<KeyValuePair<MonoBehaviour, int>> queue)
        {
            if (typeof(Object).IsAssignableFrom(et)) return MakeObject(et, key, name, owner, depth, sceneHandle, firstSeq, queue);
            if (et == typeof(string)) return "";
            if (Serialization.IsCustomSerializable(et) && classDepth < MaxDepth)
            {
                object slot = NewInstance(et);
                FillFields(slot, et, owner, depth, classDepth + 1, key, sceneHandle, firstSeq, queue);
                return slot;
            }
            return et.IsValueType ? Activator.CreateInstance(et) : null;
        }

        // path: the key of the field a class instance is nested in ("Owner.field[i]"), which the keys of its own fields
        // start with ("Owner.field[i]/Type.field"), so that two fields of one class type are told apart
        static void FillFields(object target, Type type, GameObject owner, int depth, int classDepth, string path, int sceneHandle, long firstSeq, Queue<KeyValuePair<MonoBehaviour, int>> queue)
        {
            foreach (var f in Serialization.Fields(type, true))
            {
                Type ft = f.FieldType;
                object v = f.GetValue(target);
                string key = (path == null ? "" : path + "/") + type.Name + "." + f.Name;
                int length = (ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))) && !f.IsDefined(typeof(HideInInspector), true) ? LengthOf(type, f.Name) : 0;
                if (length > 0 && (v == null || ((System.Collections.ICollection)v).Count < length))
                {
                    // an inspector array of the length the scene data gives, each slot filled with a placeholder
                    Type et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                    var old = (System.Collections.IList)v;
                    var slots = Array.CreateInstance(et, length);
                    for (int i = 0; i < length; i++)
                        slots.SetValue(old != null && i < old.Count && old[i] != null ? old[i] : NewSlot(et, key + "[" + i + "]", f.Name + " " + i, owner, depth, classDepth, sceneHandle, firstSeq, queue), i);
                    if (ft.IsArray) f.SetValue(target, slots);
                    else { var list = (System.Collections.IList)Activator.CreateInstance(ft); foreach (var o in slots) list.Add(o); f.SetValue(target, list); }
                    continue;
                }
                if (v != null)
                {
                    if (!(v is Object) && !(v is UnityEventBase) && Serialization.IsCustomSerializable(v.GetType()) && classDepth < MaxDepth)
                        FillFields(v, v.GetType(), owner, depth, classDepth + 1, key, sceneHandle, firstSeq, queue);
                    continue;
                }
                object fill = null;
                if (typeof(Object).IsAssignableFrom(ft))
                {
                    if (f.IsDefined(typeof(HideInInspector), true)) continue; // not settable in a scene
                    fill = MakeObject(ft, key, f.Name, owner, depth, sceneHandle, firstSeq, queue);
                }
                else if (ft == typeof(string)) fill = "";
                else if (ft.IsArray) fill = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) fill = Activator.CreateInstance(ft);
                else if (typeof(UnityEventBase).IsAssignableFrom(ft)) { if (!ft.IsAbstract) fill = Activator.CreateInstance(ft, true); }
                else if (Serialization.IsCustomSerializable(ft) && classDepth < MaxDepth)
                {
                    fill = NewInstance(ft);
                    FillFields(fill, ft, owner, depth, classDepth + 1, key, sceneHandle, firstSeq, queue);
                }
                if (fill != null) f.SetValue(target, fill);
            }
        }

        static Type Concrete(Type t)
        {
            if (t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
            if (!t.IsAbstract) return t;
            if (t == typeof(Collider)) return typeof(BoxCollider);
            if (t == typeof(Collider2D)) return typeof(BoxCollider2D);
            if (t == typeof(Renderer)) return typeof(SpriteRenderer);
            if (t == typeof(UI.Graphic) || t == typeof(UI.MaskableGraphic)) return typeof(UI.Image);
            if (t == typeof(Texture)) return typeof(Texture2D);
            return null;
        }

        // Each placeholder sits under a holder of its own below the owner, as a scene's panel sits under its own canvas,
        // so that code which shows or hides a panel's parent touches that panel alone, never the owner's object.
        static GameObject NewChild(GameObject owner, string name, bool rect, bool canvas = false)
        {
            var holder = new GameObject(name + " (parent)", rect, false);
            holder.transform.SetParentNoNotify(owner.transform);
            if (canvas) holder.AddComponent<Canvas>();
            var go = new GameObject(name, rect, false);
            go.transform.SetParentNoNotify(holder.transform);
            return go;
        }

        // A placeholder for the field "key", with what the scene data puts under it.
        static object MakeObject(Type ft, string key, string name, GameObject owner, int depth, int sceneHandle, long firstSeq, Queue<KeyValuePair<MonoBehaviour, int>> queue)
        {
            object made = MakeObject(ft, name, owner, depth, sceneHandle, firstSeq, queue);
            // a component that the scene already held is referenced, not made, and gets nothing
            GameObject go = made is GameObject g ? g : made is Component c && IsPlaceholder(c, owner) ? c.m_GameObject : null;
            if (!(go is null)) PlayerLoop.PlaceholderMade?.Invoke(key, go);
            return made;
        }

        static bool IsPlaceholder(Component c, GameObject owner) => c.m_GameObject.transform.parent != null && c.m_GameObject.transform.parent.parent == owner.transform;

        static object MakeObject(Type ft, string name, GameObject owner, int depth, int sceneHandle, long firstSeq, Queue<KeyValuePair<MonoBehaviour, int>> queue)
        {
            if (ft == typeof(GameObject) || ft == typeof(Object))
            {
                var go = NewChild(owner, name, owner.transform is RectTransform, true);
                go.m_ActiveSelf = PlayerLoop.PlaceholderGameObjectsActive;
                return go;
            }
            if (ft == typeof(Transform)) return NewChild(owner, name, false).transform;
            if (ft == typeof(RectTransform)) return NewChild(owner, name, true).transform;
            if (typeof(Component).IsAssignableFrom(ft))
            {
                bool game = !Serialization.IsEngineType(ft);
                if (game)
                {
                    var existing = FindExisting(ft, owner, sceneHandle, firstSeq);
                    if (!(existing is null)) return existing;
                }
                Type ct = Concrete(ft);
                if (ct == null || (game && ft.IsAbstract)) return null;
                var child = NewChild(owner, name, false);
                var c = child.AddComponent(ct);
                // a placeholder collider has no extent, so it never takes a ray meant for an object the host built
                if (c is BoxCollider box) box.size = Vector3.zero;
                else if (c is SphereCollider sphere) sphere.radius = 0f;
                else if (c is BoxCollider2D box2) box2.size = Vector2.zero;
                else if (c is CircleCollider2D circle) circle.radius = 0f;
                if (c is MonoBehaviour mb && IsGameComponent(c) && depth + 1 < MaxDepth) queue.Enqueue(new KeyValuePair<MonoBehaviour, int>(mb, depth + 1));
                return c;
            }
            // art and other assets: a blank object of the field's type, named after the field
            Type at = Concrete(ft);
            if (at == null) return null;
            Object asset = typeof(ScriptableObject).IsAssignableFrom(at) ? ScriptableObject.CreateInstance(at) : (Object)NewInstance(at);
            asset.name = name;
            return asset;
        }

        // A game component of exactly that type already in the scene: on the same object first, then the new scene, then anywhere alive.
        static Component FindExisting(Type t, GameObject owner, int sceneHandle, long firstSeq)
        {
            foreach (var c in owner.m_Components) if (!c.m_Destroyed && c.GetType() == t) return c;
            Component anywhere = null;
            foreach (var c in Engine.Components)
            {
                if (c.m_Destroyed || c.GetType() != t) continue;
                if (c.m_GameObject.Root.m_SceneHandle == sceneHandle) return c;
                if (anywhere is null) anywhere = c;
            }
            return anywhere;
        }
    }
}
