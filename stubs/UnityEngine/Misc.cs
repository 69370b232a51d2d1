// Stands in for Unity's engine API: Time, Debug, Application, Screen, SystemInfo, JsonUtility, Android bridges, attributes and small enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9,
        English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19,
        Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28,
        Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37,
        Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    // ---- attributes ----
    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute { public int order { get; set; } }
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class SpaceAttribute : PropertyAttribute { public readonly float height; public SpaceAttribute() { height = 8f; } public SpaceAttribute(float height) { this.height = height; } }
    public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    public class TooltipAttribute : PropertyAttribute { public readonly string tooltip; public TooltipAttribute(string tooltip) { this.tooltip = tooltip; } }
    public class TextAreaAttribute : PropertyAttribute { public readonly int minLines, maxLines; public TextAreaAttribute() { minLines = 3; maxLines = 3; } public TextAreaAttribute(int minLines, int maxLines) { this.minLines = minLines; this.maxLines = maxLines; } }
    public sealed class MultilineAttribute : PropertyAttribute { public readonly int lines; public MultilineAttribute() { lines = 3; } public MultilineAttribute(int lines) { this.lines = lines; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
    }
    [AttributeUsage(AttributeTargets.Class, Inherited = false)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string menuName { get; set; } public string fileName { get; set; } public int order { get; set; } }

    // ---- time ----
    public class Time
    {
        internal static double s_Time, s_Unscaled, s_Realtime, s_LevelLoadTime;
        static float s_TimeScale = 1f, s_Delta = 1f / 30f;
        /// <summary>
        /// Unity's captureFramerate defaults to 0, which leaves frame timing on the real clock.
        /// This stub starts it at 30, and frame time only advances by fixed steps in BeginFrame and
        /// EndFrame.
        /// </summary>
        static int s_FrameCount, s_CaptureFramerate = 30;

        // Frames are not tied to the clock: each one advances time by 1/captureFramerate seconds (30 by default).
        static float Step => 1f / (s_CaptureFramerate > 0 ? s_CaptureFramerate : 30);

        internal static void BeginFrame() { s_Delta = Step * s_TimeScale; }
        internal static void EndFrame()
        {
            s_Time += s_Delta;
            s_Unscaled += Step;
            // Unity's realtimeSinceStartup reads the wall clock. Here it grows by one Step per
            // EndFrame, so it does not move between frames, and at 30 fps each frame adds about
            // 0.0333 seconds.
            s_Realtime += Step;
            s_FrameCount++;
        }
        internal static void ResetState()
        {
            s_Time = s_Unscaled = s_Realtime = s_LevelLoadTime = 0;
            s_TimeScale = 1f;
            s_CaptureFramerate = 30;
            s_Delta = Step;
            s_FrameCount = 0;
            fixedDeltaTime = 0.02f;
        }

        public static float time => (float)s_Time;
        public static float deltaTime => s_Delta;
        /// <summary>
        /// Unity smooths deltaTime over several frames. This stub returns the raw scaled delta
        /// unchanged.
        /// </summary>
        public static float smoothDeltaTime => s_Delta;
        public static float unscaledTime => (float)s_Unscaled;
        public static float unscaledDeltaTime => Step;
        public static float realtimeSinceStartup => (float)s_Realtime;
        public static float timeSinceLevelLoad => (float)(s_Time - s_LevelLoadTime);
        /// <summary>
        /// Unity advances fixedTime in fixedDeltaTime steps. Here it equals time, so setting
        /// fixedDeltaTime has no effect on it.
        /// </summary>
        public static float fixedTime => (float)s_Time;
        public static float fixedUnscaledTime => (float)s_Unscaled;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static int frameCount => s_FrameCount;
        public static int renderedFrameCount => s_FrameCount;
        public static int captureFramerate { get => s_CaptureFramerate; set => s_CaptureFramerate = value; }
        public static float timeScale
        {
            get => s_TimeScale;
            set { if (value < 0f) { Debug.LogError("Time.timeScale can't be negative"); return; } s_TimeScale = value; }
        }
    }

    // ---- log ----
    public class Debug
    {
        /// <summary>
        /// Unity's Debug methods always log. Here nothing is written unless the GAME_LOG
        /// environment variable is exactly "1", and output goes to standard out with a text prefix
        /// instead of a log type.
        /// </summary>
        static bool Enabled => Environment.GetEnvironmentVariable("GAME_LOG") == "1";
        static void Write(string prefix, object message)
        {
            if (!Enabled) return;
            Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }

        public static bool isDebugBuild => false;
        public static void Log(object message) => Write("", message);
        public static void Log(object message, Object context) => Write("", message);
        public static void LogFormat(string format, params object[] args) => Write("", string.Format(format, args));
        public static void LogFormat(Object context, string format, params object[] args) => Write("", string.Format(format, args));
        public static void LogWarning(object message) => Write("[Warning] ", message);
        public static void LogWarning(object message, Object context) => Write("[Warning] ", message);
        public static void LogWarningFormat(string format, params object[] args) => Write("[Warning] ", string.Format(format, args));
        public static void LogWarningFormat(Object context, string format, params object[] args) => Write("[Warning] ", string.Format(format, args));
        public static void LogError(object message) => Write("[Error] ", message);
        public static void LogError(object message, Object context) => Write("[Error] ", message);
        public static void LogErrorFormat(string format, params object[] args) => Write("[Error] ", string.Format(format, args));
        public static void LogErrorFormat(Object context, string format, params object[] args) => Write("[Error] ", string.Format(format, args));
        public static void LogException(Exception exception) => Write("[Exception] ", exception);
        public static void LogException(Exception exception, Object context) => Write("[Exception] ", exception);
        public static void Assert(bool condition) { if (!condition) Write("[Assert] ", "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write("[Assert] ", message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
    }

    // ---- application ----
    public class Application
    {
        static string s_DataPath;
        internal static readonly List<string> s_OpenedUrls = new List<string>();
        internal static bool s_QuitRequested;
        internal static bool s_IsFocused = true;

        internal static void ResetState()
        {
            s_DataPath = null;
            s_OpenedUrls.Clear();
            s_QuitRequested = false;
            s_IsFocused = true;
            targetFrameRate = -1;
        }

        // GAME_DATA_DIR if set, else ./.data; created when first asked for.
        public static string persistentDataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Directory.GetCurrentDirectory(), ".data");
                    s_DataPath = Path.GetFullPath(dir);
                }
                Directory.CreateDirectory(s_DataPath);
                return s_DataPath;
            }
        }
        public static string temporaryCachePath { get { string p = Path.Combine(persistentDataPath, "cache"); Directory.CreateDirectory(p); return p; } }
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>
        /// These values are fixed. Unlike Unity, which reports the real runtime, the stub always
        /// reports Android and mobile, never the editor, and always batch mode.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isMobilePlatform => true;
        public static bool isConsolePlatform => false;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isBatchMode => true;
        public static bool isFocused => s_IsFocused;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version => Environment.GetEnvironmentVariable("GAME_VERSION") ?? "1.0";
        public static string unityVersion => "2018.4.0f1";
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static NetworkReachability internetReachability =>
            Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Unity hands the URL to the system to open. The stub only appends it to s_OpenedUrls, so
        /// nothing is opened, and the list keeps duplicates until ResetState clears it.
        /// </summary>
        public static void OpenURL(string url) => s_OpenedUrls.Add(url);

        /// <summary>
        /// Unity ends the player here. This stub only broadcasts OnApplicationQuit, and only on the
        /// first call until ResetState clears the flag; the process keeps running.
        /// </summary>
        public static void Quit()
        {
            if (s_QuitRequested) return;
            s_QuitRequested = true;
            Engine.Broadcast("OnApplicationQuit", null, false);
        }
        /// <summary>
        /// The exit code is ignored in this stub.
        /// </summary>
        public static void Quit(int exitCode) => Quit();
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public sealed class Screen
    {
        static int s_Width = 1920, s_Height = 1080;
        internal static void ResetState() { s_Width = 1920; s_Height = 1080; orientation = ScreenOrientation.LandscapeLeft; }

        public static int width => s_Width;
        public static int height => s_Height;
        public static float dpi => 320f;
        public static bool fullScreen { get; set; } = true;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = -2;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static Rect safeArea => new Rect(0f, 0f, s_Width, s_Height);
        public static Resolution currentResolution => new Resolution { width = s_Width, height = s_Height, refreshRate = 60 };
        public static void SetResolution(int width, int height, bool fullscreen) { s_Width = width; s_Height = height; fullScreen = fullscreen; }
        /// <summary>
        /// preferredRefreshRate is ignored in this stub, and currentResolution always reports 60.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) => SetResolution(width, height, fullscreen);
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class SystemInfo
    {
        // A random id made once per data folder and kept there.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "device-id");
                if (File.Exists(path)) return File.ReadAllText(path).Trim();
                string id = Guid.NewGuid().ToString("N");
                File.WriteAllText(path, id);
                return id;
            }
        }
        public static string deviceName => "Headless";
        public static string deviceModel => "Headless Device";
        public static DeviceType deviceType => DeviceType.Handheld;
        public static string operatingSystem => "Android OS (headless)";
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static int processorCount => Environment.ProcessorCount;
        public static string processorType => System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorFrequency => 0;
        public static string graphicsDeviceName => "Null Device";
        public static string graphicsDeviceVendor => "";
        public static string graphicsDeviceVersion => "NULL";
        public static int graphicsMemorySize => 0;
        public static bool supportsVibration => false;
        public static bool supportsGyroscope => false;
        public static bool supportsLocationService => false;
        public static bool supportsAccelerometer => false;
    }

    // ---- JSON (public and [SerializeField] fields, no properties, handed on to Newtonsoft.Json) ----
    public static class JsonUtility
    {
        sealed class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var l = new List<MemberInfo>();
                var stack = new List<Type>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType) stack.Insert(0, t);
                // Unity's JsonUtility only serializes nested objects whose types are marked
                // Serializable. This resolver has no such check, so any class's public or
                // SerializeField fields are written. UnityEngine.Object and delegate fields are
                // dropped rather than written.
                foreach (var t in stack)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        if (typeof(Object).IsAssignableFrom(f.FieldType) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        l.Add(f);
                    }
                return l;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                return p;
            }
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                var c = base.CreateObjectContract(objectType);
                if (c.DefaultCreator == null && !objectType.IsAbstract && !objectType.IsInterface)
                    c.DefaultCreator = () => Placeholders.NewInstance(objectType);
                return c;
            }
        }

        static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsOnly(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
        };

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) =>
            obj == null ? "" : JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, s_Settings);
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            return JsonConvert.DeserializeObject(json, type, s_Settings);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
            JsonConvert.PopulateObject(json, objectToOverwrite, s_Settings);
        }
    }

    // ---- Android bridges: inert, as off a device ----
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Unity's constructor creates a Java object through JNI. Here every member of the bridge
        /// does nothing, typed calls and getters return default, and the raw pointers are always
        /// IntPtr.Zero.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => default;
        public void CallStatic(string methodName, params object[] args) { }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => default;
        public FieldType Get<FieldType>(string fieldName) => default;
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public FieldType GetStatic<FieldType>(string fieldName) => default;
        public void SetStatic<FieldType>(string fieldName, FieldType val) { }
        public IntPtr GetRawObject() => IntPtr.Zero;
        public IntPtr GetRawClass() => IntPtr.Zero;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    // A timeline player with nothing to play: it holds its play state and time.
    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; }
        public double time { get; set; }
        /// <summary>
        /// Duration is always 0 and Evaluate does nothing, unlike Unity, where the attached
        /// timeline asset supplies both.
        /// </summary>
        public double duration => 0;
        public bool playOnAwake { get; set; } = true;
        public void Play() => state = PlayState.Playing;
        public void Pause() => state = PlayState.Paused;
        public void Resume() => state = PlayState.Playing;
        public void Stop() { state = PlayState.Paused; time = 0; }
        public void Evaluate() { }
    }
}
