// Stands in for Unity's engine API: the native side of the engine (object registry, script lifecycle, coroutines, Invoke, deferred destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal interface IEngineTick { void EngineTick(float deltaTime, float unscaledDeltaTime); }

    internal static class Engine
    {
        internal enum Wait { NextFrame, Seconds, EndOfFrame, Coroutine, Async }

        sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Name;
            public double Due;
            public double Repeat;
            public bool Cancelled;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal static readonly List<Component> Components = new List<Component>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Camera> Cameras = new List<Camera>();
        internal static readonly List<Collider> Colliders = new List<Collider>();
        internal static readonly List<Collider2D> Colliders2D = new List<Collider2D>();
        internal static readonly List<Component> Tickers = new List<Component>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<Object> s_DestroyNow = new List<Object>();
        static readonly List<KeyValuePair<Object, double>> s_DestroyLater = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static readonly List<Exception> Exceptions = new List<Exception>();

        internal static long Seq;
        internal static int Tick;
        internal static bool DeferActivation;
        static GameObject s_MouseTarget;
        static GameObject s_PressHandler;

        // ---- registry ----
        internal static void RegisterGameObject(GameObject go)
        {
            go.m_Seq = ++Seq;
            if (go.m_IsAsset) return;
            go.m_SceneHandle = SceneManager.s_ActiveHandle;
            Objects.Add(go);
            Roots.Add(go);
            RegisterComponent(go.m_Transform);
        }

        internal static void RegisterComponent(Component c)
        {
            c.m_Seq = ++Seq;
            if (c.m_GameObject.m_IsAsset) return;
            Components.Add(c);
            if (c is MonoBehaviour mb) Behaviours.Add(mb);
            if (c is Camera cam) Cameras.Add(cam);
            if (c is Collider col) Colliders.Add(col);
            if (c is Collider2D col2) Colliders2D.Add(col2);
            if (c is IEngineTick) Tickers.Add(c);
        }

        internal static Component CreateComponent(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            RegisterComponent(c);
            return c;
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < Objects.Count; i++) if (!Objects[i].m_Destroyed) yield return Objects[i];
        }

        internal static IEnumerable<Object> FindAll(Type type)
        {
            if (type == typeof(GameObject))
            {
                for (int i = 0; i < Objects.Count; i++) if (!Objects[i].m_Destroyed && Objects[i].activeInHierarchy) yield return Objects[i];
                yield break;
            }
            for (int i = 0; i < Components.Count; i++)
            {
                var c = Components[i];
                if (!c.m_Destroyed && type.IsInstanceOfType(c) && c.m_GameObject.activeInHierarchy) yield return c;
            }
        }

        static void Compact()
        {
            Objects.RemoveAll(o => o.m_Destroyed);
            Roots.RemoveAll(o => o.m_Destroyed);
            Components.RemoveAll(o => o.m_Destroyed);
            Behaviours.RemoveAll(o => o.m_Destroyed);
            Cameras.RemoveAll(o => o.m_Destroyed);
            Colliders.RemoveAll(o => o.m_Destroyed);
            Colliders2D.RemoveAll(o => o.m_Destroyed);
            Tickers.RemoveAll(o => o.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.m_Done);
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        // ---- reflection on script messages (any access level, declared on the script or its game bases) ----
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (s_Methods.TryGetValue(key, out var found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (var cand in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (cand.Name == name && !cand.IsGenericMethodDefinition && cand.GetParameters().Length == argCount) { m = cand; break; }
                if (m != null) break;
            }
            s_Methods[key] = m;
            return m;
        }

        internal static object InvokeMethod(MethodInfo m, object target, object[] args) =>
            m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        // Calls a message on a script; an IEnumerator result runs as a coroutine. Exceptions are logged and swallowed, as Unity does.
        internal static bool CallMessage(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            var m = FindMethod(mb.GetType(), name, hasArg ? 1 : 0);
            if (m == null) return false;
            try
            {
                object r = InvokeMethod(m, mb, hasArg ? new[] { arg } : null);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (Exception ex) { Report(ex); }
            return true;
        }

        internal static bool SendMessageTo(MonoBehaviour mb, string name, object value)
        {
            var m = FindMethod(mb.GetType(), name, 1);
            if (m != null) { CallWith(mb, m, value); return true; }
            m = FindMethod(mb.GetType(), name, 0);
            if (m == null) return false;
            try
            {
                object r = InvokeMethod(m, mb, null);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (Exception ex) { Report(ex); }
            return true;
        }

        static void CallWith(MonoBehaviour mb, MethodInfo m, object value)
        {
            try
            {
                object r = InvokeMethod(m, mb, new[] { value });
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (Exception ex) { Report(ex); }
        }

        // ---- lifecycle ----
        internal static void RefreshTree(GameObject go)
        {
            var list = new List<GameObject>();
            Collect(go.m_Transform, list);
            foreach (var g in list)
                foreach (var c in g.m_Components.ToArray()) RefreshComponent(c);
        }

        static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.m_GameObject);
            foreach (var ch in t.m_Children.ToArray()) Collect(ch, list);
        }

        // Brings a component's Awake/OnEnable/OnDisable up to date with its object's activity and its enabled flag.
        internal static void RefreshComponent(Component c)
        {
            if (c.m_Destroyed || c.m_GameObject.m_IsAsset || DeferActivation) return;
            GameObject go = c.m_GameObject;
            bool active = go.activeInHierarchy;
            if (c is MonoBehaviour mb)
            {
                if (active && !mb.m_Awoken)
                {
                    mb.m_Awoken = true;
                    CallMessage(mb, "Awake");
                    if (mb.m_Destroyed) return;
                    active = go.activeInHierarchy;
                }
                bool live = active && mb.m_Enabled;
                if (live && !mb.m_Live)
                {
                    mb.m_Live = true;
                    if (!mb.m_Started && !mb.m_StartQueued) { mb.m_StartQueued = true; s_PendingStart.Add(mb); }
                    CallMessage(mb, "OnEnable");
                }
                else if (!live && mb.m_Live)
                {
                    mb.m_Live = false;
                    CallMessage(mb, "OnDisable");
                }
                if (mb.m_Coroutines != null && mb.m_Coroutines.Count > 0 && !go.activeInHierarchy) StopCoroutines(mb, co => true);
                return;
            }
            bool on = active && c.m_Enabled;
            if (on != c.m_EngineEnabled)
            {
                c.m_EngineEnabled = on;
                try { c.EngineEnabledChanged(on); } catch (Exception ex) { Report(ex); }
            }
        }

        internal static void RunStarts()
        {
            for (int guard = 0; guard < 64 && s_PendingStart.Count > 0; guard++)
            {
                var batch = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (var mb in batch)
                {
                    mb.m_StartQueued = false;
                    if (mb.m_Destroyed || mb.m_Started) continue;
                    if (!mb.m_Live) continue; // queued again when it next becomes enabled
                    mb.m_Started = true;
                    CallMessage(mb, "Start");
                }
            }
        }

        internal static void RunUpdates(string message)
        {
            foreach (var mb in Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Started && mb.m_Live) CallMessage(mb, message);
        }

        internal static void TickComponents(float dt, float udt)
        {
            foreach (var c in Tickers.ToArray())
                if (!c.m_Destroyed && c.m_EngineEnabled)
                {
                    try { ((IEngineTick)c).EngineTick(dt, udt); } catch (Exception ex) { Report(ex); }
                }
        }

        internal static void Broadcast(string message, object arg, bool hasArg)
        {
            foreach (var mb in Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Awoken && mb.m_GameObject.activeInHierarchy) CallMessage(mb, message, arg, hasArg);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            if (routine == null) return null;
            var co = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            (owner.m_Coroutines ?? (owner.m_Coroutines = new List<Coroutine>())).Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            var list = owner.m_Coroutines;
            if (list == null) return;
            foreach (var co in list.ToArray())
                if (!co.m_Done && which(co)) co.m_Done = true;
            list.RemoveAll(co => co.m_Done);
        }

        static void Step(Coroutine co)
        {
            co.m_Tick = Tick;
            while (!co.m_Done)
            {
                if (co.m_Owner.m_Destroyed) { Finish(co); return; }
                if (co.m_Stack.Count == 0) { Finish(co); return; }
                IEnumerator e = co.m_Stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Report(ex); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved) { co.m_Stack.Pop(); continue; }
                object y = e.Current;
                co.m_WaitFor = null;
                switch (y)
                {
                    case null: co.m_Wait = Wait.NextFrame; return;
                    case WaitForSeconds w: co.m_Wait = Wait.Seconds; co.m_ResumeAt = Time.s_Time + w.m_Seconds; return;
                    case WaitForEndOfFrame _: co.m_Wait = Wait.EndOfFrame; return;
                    case Coroutine other:
                        if (other.m_Done) continue;
                        co.m_Wait = Wait.Coroutine; co.m_WaitFor = other; return;
                    case AsyncOperation op: co.m_Wait = Wait.Async; co.m_WaitFor = op; return;
                    case IEnumerator inner: co.m_Stack.Push(inner); continue;
                    default: co.m_Wait = Wait.NextFrame; return;
                }
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Owner.m_Coroutines?.Remove(co);
        }

        internal static void RunCoroutines()
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Tick == Tick) continue;
                bool due;
                switch (co.m_Wait)
                {
                    case Wait.NextFrame: due = true; break;
                    case Wait.Seconds: due = Time.s_Time >= co.m_ResumeAt - 1e-6; break;
                    case Wait.Coroutine: due = ((Coroutine)co.m_WaitFor).m_Done; break;
                    case Wait.Async: due = ((AsyncOperation)co.m_WaitFor).isDone; break;
                    default: due = false; break;
                }
                if (due) Step(co);
            }
        }

        internal static void RunEndOfFrame()
        {
            foreach (var co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait == Wait.EndOfFrame) Step(co);
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
        {
            if (repeat == 0f) repeat = -2f; // zero rate: once per frame
            s_Invokes.Add(new InvokeEntry { Owner = owner, Name = name, Due = Time.s_Time + Math.Max(0f, time), Repeat = repeat });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string name)
        {
            foreach (var e in s_Invokes)
                if (ReferenceEquals(e.Owner, owner) && (name == null || e.Name == name)) e.Cancelled = true;
        }

        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (var e in s_Invokes)
                if (!e.Cancelled && ReferenceEquals(e.Owner, owner) && (name == null || e.Name == name)) return true;
            return false;
        }

        internal static void RunInvokes()
        {
            foreach (var e in s_Invokes.ToArray())
            {
                if (e.Cancelled || Time.s_Time < e.Due - 1e-6) continue;
                if (e.Owner.m_Destroyed) { e.Cancelled = true; continue; }
                if (e.Repeat > 0) e.Due += e.Repeat;
                else if (e.Repeat == -2f) e.Due = Time.s_Time + 1e-9;
                else e.Cancelled = true;
                var m = FindMethod(e.Owner.GetType(), e.Name, 0);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Name + " couldn't be called."); e.Cancelled = true; continue; }
                try { InvokeMethod(m, e.Owner, null); } catch (Exception ex) { Report(ex); }
            }
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj.m_Destroyed) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (t > 0f) s_DestroyLater.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
            else s_DestroyNow.Add(obj);
        }

        internal static void ProcessDestroys()
        {
            for (int i = s_DestroyLater.Count - 1; i >= 0; i--)
                if (Time.s_Time >= s_DestroyLater[i].Value - 1e-6) { s_DestroyNow.Add(s_DestroyLater[i].Key); s_DestroyLater.RemoveAt(i); }
            for (int guard = 0; guard < 64 && s_DestroyNow.Count > 0; guard++)
            {
                var batch = s_DestroyNow.ToArray();
                s_DestroyNow.Clear();
                foreach (var o in batch) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            switch (obj)
            {
                case GameObject go: DestroyGameObject(go, true); break;
                case Transform _: Debug.LogError("Destroying the transform component is not allowed."); break;
                case Component c:
                    if (c is MonoBehaviour mb)
                    {
                        if (mb.m_Live) { mb.m_Live = false; CallMessage(mb, "OnDisable"); }
                        if (mb.m_Awoken) CallMessage(mb, "OnDestroy");
                    }
                    else if (c.m_EngineEnabled) { c.m_EngineEnabled = false; try { c.EngineEnabledChanged(false); } catch (Exception ex) { Report(ex); } }
                    KillComponent(c);
                    c.m_GameObject.m_Components.Remove(c);
                    break;
                default: obj.m_Destroyed = true; break;
            }
        }

        internal static void DestroyGameObject(GameObject go, bool messages)
        {
            if (go.m_Destroyed) return;
            var list = new List<GameObject>();
            Collect(go.m_Transform, list);
            if (messages)
            {
                foreach (var g in list)
                    foreach (var c in g.m_Components.ToArray())
                    {
                        if (c.m_Destroyed) continue;
                        if (c is MonoBehaviour mb) { if (mb.m_Live) { mb.m_Live = false; CallMessage(mb, "OnDisable"); } }
                        else if (c.m_EngineEnabled) { c.m_EngineEnabled = false; try { c.EngineEnabledChanged(false); } catch (Exception ex) { Report(ex); } }
                    }
                foreach (var g in list)
                    foreach (var c in g.m_Components.ToArray())
                        if (c is MonoBehaviour mb && !mb.m_Destroyed && mb.m_Awoken) CallMessage(mb, "OnDestroy");
            }
            foreach (var g in list)
            {
                foreach (var c in g.m_Components) KillComponent(c);
                g.m_Destroyed = true;
            }
            Transform t = go.m_Transform;
            if (t.m_Parent is null) Roots.Remove(go);
            else if (!t.m_Parent.m_Destroyed) t.m_Parent.m_Children.Remove(t);
        }

        static void KillComponent(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, co => true);
                CancelInvokes(mb, null);
            }
        }

        // ---- mouse messages (OnMouseDown/Drag/Up/UpAsButton and pointer clicks on the collider under the pointer) ----
        internal static void SendMouseEvents()
        {
            // Only mouse button 0 is read, and only OnMouseDown, OnMouseDrag, OnMouseUp and
            // OnMouseUpAsButton are sent. Unity also sends OnMouseEnter, OnMouseOver and
            // OnMouseExit as the pointer moves across colliders, and this stub never does.
            bool down = Input.GetMouseButtonDown(0), up = Input.GetMouseButtonUp(0), held = Input.GetMouseButton(0);
            if (!down && !up && !(held && Object.Alive(s_MouseTarget))) return;
            GameObject hit = Physics.ObjectUnderScreenPoint(Input.mousePosition);
            if (down)
            {
                s_MouseTarget = hit;
                s_PressHandler = FindClickHandler(hit);
                if (!(hit is null)) SendMouse(hit, "OnMouseDown");
            }
            else if (up)
            {
                GameObject target = s_MouseTarget;
                s_MouseTarget = null;
                if (Object.Alive(target))
                {
                    SendMouse(target, "OnMouseUp");
                    if (ReferenceEquals(hit, target)) SendMouse(target, "OnMouseUpAsButton");
                }
                // In this stub a click reaches IPointerClickHandler only from this mouse pass. The
                // target is the first active handler found by walking up the parents of the object
                // under the pointer, and it must be the same handler that took the press. In Unity
                // these events are dispatched by the EventSystem's input module through its
                // raycasters instead.
                GameObject handler = FindClickHandler(hit);
                if (!(handler is null) && ReferenceEquals(handler, s_PressHandler) && Object.Alive(handler))
                {
                    var data = new PointerEventData(EventSystem.current) { pointerEnter = hit, pointerPress = handler, rawPointerPress = hit, position = Input.mousePosition, pressPosition = Input.mousePosition, clickCount = 1, eligibleForClick = true };
                    foreach (var c in handler.m_Components.ToArray())
                        if (c is IPointerClickHandler h && c is Behaviour b && b.isActiveAndEnabled)
                        {
                            try { h.OnPointerClick(data); } catch (Exception ex) { Report(ex); }
                        }
                }
                s_PressHandler = null;
            }
            else if (held && Object.Alive(s_MouseTarget)) SendMouse(s_MouseTarget, "OnMouseDrag");
        }

        static void SendMouse(GameObject go, string message)
        {
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed && mb.m_Awoken) CallMessage(mb, message);
        }

        static GameObject FindClickHandler(GameObject hit)
        {
            for (Transform t = hit?.m_Transform; !(t is null); t = t.m_Parent)
                foreach (var c in t.m_GameObject.m_Components)
                    if (c is IPointerClickHandler && c is Behaviour b && b.isActiveAndEnabled) return t.m_GameObject;
            return null;
        }

        // ---- reset ----
        internal static void ResetAll()
        {
            foreach (var go in Objects) { foreach (var c in go.m_Components) c.m_Destroyed = true; go.m_Destroyed = true; }
            Objects.Clear(); Roots.Clear(); Components.Clear(); Behaviours.Clear(); Cameras.Clear(); Colliders.Clear(); Colliders2D.Clear(); Tickers.Clear();
            s_PendingStart.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_DestroyNow.Clear(); s_DestroyLater.Clear();
            Exceptions.Clear();
            DeferActivation = false;
            s_MouseTarget = null;
            s_PressHandler = null;
            Tick = 0;
        }

        internal static void EndFrame() => Compact();
    }
}
