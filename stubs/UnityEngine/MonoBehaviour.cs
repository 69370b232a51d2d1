// Stands in for Unity's engine API: Component, Behaviour, MonoBehaviour (coroutines, Invoke), yield instructions, AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException() { }
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;
        [NonSerialized] internal bool m_Enabled = true;      // the enabled flag (Behaviour, Collider, Renderer)
        [NonSerialized] internal bool m_EngineEnabled;       // enabled and active in hierarchy, as last told to the component
        [NonSerialized] internal long m_Seq;

        public Component() { }

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.m_Transform;
        public override string name { get => m_GameObject is null ? m_Name : m_GameObject.name; set { if (m_GameObject is null) m_Name = value; else m_GameObject.name = value; } }
        public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
        public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);

        // Engine components that react to becoming live (enabled and active) or not: audio, particles, animators.
        internal virtual void EngineEnabledChanged(bool live) { }

        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
        public Component GetComponent(string type) => m_GameObject.GetComponent(type);
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public void GetComponents<T>(List<T> results) => m_GameObject.GetComponents(results);
        public Component[] GetComponents(Type type) => m_GameObject.GetComponents(type);
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type t) => m_GameObject.GetComponentInChildren(t);
        public Component GetComponentInChildren(Type t, bool includeInactive) => m_GameObject.GetComponentInChildren(t, includeInactive);
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(List<T> results) => m_GameObject.GetComponentsInChildren(results);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) => m_GameObject.GetComponentsInChildren(includeInactive, results);
        public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => m_GameObject.GetComponentsInChildren(t, includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
        public Component GetComponentInParent(Type t) => m_GameObject.GetComponentInParent(t);
        public T[] GetComponentsInParent<T>() => m_GameObject.GetComponentsInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive) => m_GameObject.GetComponentsInParent<T>(includeInactive);

        public void SendMessage(string methodName) => m_GameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => m_GameObject.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => m_GameObject.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => m_GameObject.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName) => m_GameObject.BroadcastMessage(methodName);
        public void BroadcastMessage(string methodName, object parameter) => m_GameObject.BroadcastMessage(methodName, parameter);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => m_GameObject.BroadcastMessage(methodName, parameter, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_GameObject.SendMessageUpwards(methodName, value, options);
    }

    public class Behaviour : Component
    {
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; Engine.RefreshComponent(this); }
        }
        public bool isActiveAndEnabled => !(m_GameObject is null) && m_Enabled && m_GameObject.activeInHierarchy && !m_Destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Awoken;
        [NonSerialized] internal bool m_Started;
        [NonSerialized] internal bool m_StartQueued;
        [NonSerialized] internal bool m_Live;   // OnEnable delivered and OnDisable not yet
        [NonSerialized] internal List<Coroutine> m_Coroutines;

        public MonoBehaviour() { }

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) => Debug.Log(message);

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            if (!m_GameObject.activeInHierarchy) { Engine.StartCoroutine(this, null, methodName); return null; }
            object r = Engine.InvokeMethod(m, this, m.GetParameters().Length == 0 ? null : new[] { value });
            return r is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
        }
        [Obsolete] public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => !(routine is null) && ReferenceEquals(c.m_Root, routine));
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => ReferenceEquals(c, routine));
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.m_MethodName == methodName);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

        // ---- invoke ----
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvokes(this, methodName);
        public bool IsInvoking() => Engine.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_Until = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_Until < 0f) m_Until = Time.realtimeSinceStartup + waitTime;
                // The 1e-5 second slack lets the wait end slightly before waitTime has fully
                // passed, whereas Unity compares the real time against the end time with no slack.
                bool wait = Time.realtimeSinceStartup < m_Until - 1e-5f;
                if (!wait) m_Until = -1f;
                return wait;
            }
        }
        public override void Reset() { m_Until = -1f; }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal Engine.Wait m_Wait;
        internal double m_ResumeAt;
        internal object m_WaitFor;
        internal int m_Tick;
        internal Coroutine() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        Action<AsyncOperation> m_Completed;

        public bool isDone => m_IsDone;
        public float progress => m_Progress;
        public int priority { get; set; }
        /// <summary>
        /// Complete never reads allowSceneActivation: the operation finishes and reports progress 1
        /// even when this is false, whereas in Unity a scene load with it false stops at 0.9
        /// progress until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add { if (m_IsDone) value?.Invoke(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }

        internal void Complete()
        {
            if (m_IsDone) return;
            m_IsDone = true;
            m_Progress = 1f;
            var c = m_Completed;
            m_Completed = null;
            c?.Invoke(this);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset => m_Asset;
    }
}
