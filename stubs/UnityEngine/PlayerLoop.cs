// Stands in for Unity's engine API: the player loop that Unity runs natively, driven here by the host and the tests (not a Unity type).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static bool s_InFrame;

        // Builds the root objects of the named scene (new GameObject + AddComponent); set by the host or a test.
        public static Action<string> SceneBuilder;

        // Scene data the host holds (design.md): the length of an inspector array or list, by the declaring type and field
        // (0: left empty), and what a scene puts under the placeholder made for a field ("Type.field"; each slot of an array).
        public static Func<Type, string, int> ArrayLength;
        public static Action<string, GameObject> PlaceholderMade;

        // Whether a GameObject field filled with a placeholder child starts active (a scene's panels and popups mostly start hidden).
        public static bool PlaceholderGameObjectsActive;

        // Exceptions thrown by scripts during messages, coroutines and invokes (Unity logs these and carries on).
        public static IReadOnlyList<Exception> Exceptions => Engine.Exceptions;

        // Every url passed to Application.OpenURL, in order.
        public static IReadOnlyList<string> OpenedUrls => Application.s_OpenedUrls;

        // Set once Application.Quit has been called.
        public static bool QuitRequested => Application.s_QuitRequested;

        // Told of each event an analytics SDK stand-in receives (SDK, event name) and each clip an AudioSource starts.
        public static Action<string, string> AnalyticsEvent;
        public static Action<AudioSource, AudioClip> ClipStarted;

        // One frame: Start of new scripts, mouse messages, Update, due Invokes and coroutines, animators/audio/particles,
        // LateUpdate, end-of-frame coroutines, pending destroys, a pending scene load, then time advances.
        public static void Frame()
        {
            if (s_InFrame) throw new InvalidOperationException("PlayerLoop.Frame cannot run inside a frame.");
            s_InFrame = true;
            try
            {
                Engine.Tick++;
                Time.BeginFrame();
                Input.BeginFrame();
                Engine.RunStarts();
                Engine.SendMouseEvents();
                Engine.RunUpdates("Update");
                Engine.RunInvokes();
                Engine.RunCoroutines();
                Engine.TickComponents(Time.deltaTime, Time.unscaledDeltaTime);
                Engine.RunUpdates("LateUpdate");
                Engine.RunEndOfFrame();
                Engine.ProcessDestroys();
                SceneManager.ProcessPendingLoads();
                Engine.EndFrame();
                Time.EndFrame();
                Input.EndFrame();
            }
            finally { s_InFrame = false; }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Frame();
            }
            return condition();
        }

        public static void SendApplicationPause(bool paused) => Engine.Broadcast("OnApplicationPause", paused, true);

        public static void SendApplicationFocus(bool focus)
        {
            Application.s_IsFocused = focus;
            Engine.Broadcast("OnApplicationFocus", focus, true);
        }

        // Tests: drop every object at once (no messages) and return the engine to its starting state.
        public static void Reset()
        {
            Engine.ResetAll();
            SceneManager.ResetState();
            Time.ResetState();
            Input.ResetState();
            PlayerPrefs.Forget();
            Application.ResetState();
            Resources.ResetState();
            Random.ResetState();
            Screen.ResetState();
        }

        public static void SetMouse(Vector3 screenPosition, bool buttonDown) => Input.Enqueue(screenPosition, buttonDown);

        public static void PressKey(KeyCode key) => Input.QueueKey(key);
    }
}
