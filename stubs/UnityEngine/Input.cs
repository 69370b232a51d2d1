// Stands in for Unity's engine API: Input (pointer and keys set by the host through PlayerLoop), Touch, KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
    }

    public class Input
    {
        static readonly Queue<KeyValuePair<Vector3, bool>> s_Pending = new Queue<KeyValuePair<Vector3, bool>>();
        static readonly HashSet<KeyCode> s_PendingKeys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static Vector3 s_MousePosition, s_LastPosition;
        static bool s_Held, s_Down, s_Up;

        internal static void Enqueue(Vector3 position, bool down) => s_Pending.Enqueue(new KeyValuePair<Vector3, bool>(position, down));
        internal static void QueueKey(KeyCode key) => s_PendingKeys.Add(key);

        internal static void BeginFrame()
        {
            bool wasHeld = s_Held;
            s_LastPosition = s_MousePosition;
            if (s_Pending.Count > 0)
            {
                var next = s_Pending.Dequeue();
                s_MousePosition = next.Key;
                s_Held = next.Value;
            }
            s_Down = s_Held && !wasHeld;
            s_Up = !s_Held && wasHeld;
            s_KeysDown.Clear();
            foreach (var k in s_PendingKeys) s_KeysDown.Add(k);
            s_PendingKeys.Clear();
        }

        internal static void EndFrame()
        {
            s_Down = false;
            s_Up = false;
            s_KeysDown.Clear();
            s_LastPosition = s_MousePosition;
        }

        internal static void ResetState()
        {
            s_Pending.Clear();
            s_PendingKeys.Clear();
            s_KeysDown.Clear();
            s_MousePosition = s_LastPosition = Vector3.zero;
            s_Held = s_Down = s_Up = false;
        }

        public static Vector3 mousePosition => s_MousePosition;
        /// <summary>
        /// Always zero in this stub, while Unity reports how far the scroll wheel moved this frame.
        /// </summary>
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static bool mousePresent => true;
        /// <summary>
        /// Only button 0 is tracked here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && s_Held;
        public static bool GetMouseButtonDown(int button) => button == 0 && s_Down;
        public static bool GetMouseButtonUp(int button) => button == 0 && s_Up;

        public static bool GetKey(KeyCode key) => s_KeysDown.Contains(key) || (key == KeyCode.Mouse0 && s_Held);
        public static bool GetKeyDown(KeyCode key) => s_KeysDown.Contains(key) || (key == KeyCode.Mouse0 && s_Down);
        /// <summary>
        /// A keyboard key never reads as released in this stub, unlike Unity, which gives true in
        /// the frame the key goes up.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Mouse0 && s_Up;
        public static bool anyKey => s_Held || s_KeysDown.Count > 0;
        public static bool anyKeyDown => s_Down || s_KeysDown.Count > 0;
        /// <summary>
        /// Every axis reads 0 here for any name, where Unity reads the configured axis and throws
        /// ArgumentException for a name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => 0f;
        public static float GetAxisRaw(string axisName) => 0f;
        public static bool GetButton(string buttonName) => false;
        public static bool GetButtonDown(string buttonName) => false;
        public static bool GetButtonUp(string buttonName) => false;

        public static bool multiTouchEnabled { get; set; } = true;
        public static bool touchSupported => true;
        public static int touchCount => s_Held || s_Up ? 1 : 0;
        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0) throw new ArgumentException("Index out of bounds.");
            Vector2 delta = (Vector2)(s_MousePosition - s_LastPosition);
            TouchPhase phase = s_Down ? TouchPhase.Began : s_Up ? TouchPhase.Ended : delta != Vector2.zero ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch { fingerId = 0, position = s_MousePosition, rawPosition = s_MousePosition, deltaPosition = delta, deltaTime = Time.unscaledDeltaTime, tapCount = 1, phase = phase, pressure = 1f };
        }
        public static Touch[] touches => touchCount == 0 ? new Touch[0] : new[] { GetTouch(0) };
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279,
        PageUp = 280, PageDown = 281, Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }
}
