// Stands in for Unity's engine API: cameras, renderers, art assets, Animator, AudioSource and ParticleSystem holding the state set on them (nothing is drawn or heard).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14, ETC_RGB4 = 34, ETC2_RGBA8 = 47 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect
        {
            get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
            set => rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height);
        }
        public int pixelWidth => (int)pixelRect.width;
        public int pixelHeight => (int)pixelRect.height;
        /// <summary>
        /// The setter ignores its value, unlike Unity, where setting aspect overrides the ratio
        /// until it is reset; here aspect is always the pixel width over the pixel height, or 1
        /// when that height is 0.
        /// </summary>
        public float aspect { get { Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; } set { } }

        // The first enabled camera tagged MainCamera on an active object, else any such camera.
        public static Camera main
        {
            get
            {
                Camera any = null;
                foreach (var c in Engine.Cameras)
                {
                    if (c.m_Destroyed || !c.m_Enabled || !c.m_GameObject.activeInHierarchy) continue;
                    // Unity's Camera.main gives null when no enabled camera is tagged MainCamera;
                    // this stub falls back to the first enabled camera on an active object.
                    if (c.m_GameObject.m_Tag == "MainCamera") return c;
                    if (any is null) any = c;
                }
                return any;
            }
        }
        /// <summary>
        /// Unity's Camera.current is the camera that is rendering at that moment and null
        /// otherwise; this stub always gives main.
        /// </summary>
        public static Camera current => main;
        public static Camera[] allCameras
        {
            get
            {
                var l = new List<Camera>();
                foreach (var c in Engine.Cameras) if (c.isActiveAndEnabled) l.Add(c);
                return l.ToArray();
            }
        }
        public static int allCamerasCount => allCameras.Length;

        float HalfHeight(float z) => orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float hh = HalfHeight(v.z), hw = hh * aspect;
            var local = new Vector3((v.x * 2f - 1f) * hw, (v.y * 2f - 1f) * hh, v.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hh = HalfHeight(local.z), hw = hh * aspect;
            if (hh == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / hw * 0.5f + 0.5f, local.y / hh * 0.5f + 0.5f, local.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));
        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
        public Ray ViewportPointToRay(Vector3 v)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return orthographic ? new Ray(near, transform.forward) : new Ray(transform.position, near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        protected Texture() { }
        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    public sealed class Texture2D : Texture
    {
        [NonSerialized] Color[] m_Pixels;
        internal Texture2D() { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { m_Width = width; m_Height = height; format = textureFormat; }
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public static Texture2D whiteTexture => Filled(Color.white);
        public static Texture2D blackTexture => Filled(Color.black);
        static Texture2D Filled(Color c) { var t = new Texture2D(4, 4); var px = new Color[16]; for (int i = 0; i < 16; i++) px[i] = c; t.SetPixels(px); return t; }

        Color[] Pixels => m_Pixels != null && m_Pixels.Length == m_Width * m_Height ? m_Pixels : (m_Pixels = new Color[Math.Max(0, m_Width * m_Height)]);
        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge, whatever wrapMode is, unlike
        /// Unity, where Repeat wraps them.
        /// </summary>
        public Color GetPixel(int x, int y) { if (m_Width == 0 || m_Height == 0) return Color.clear; x = Mathf.Clamp(x, 0, m_Width - 1); y = Mathf.Clamp(y, 0, m_Height - 1); return Pixels[y * m_Width + x]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) Pixels[y * m_Width + x] = color; }
        public Color[] GetPixels() => (Color[])Pixels.Clone();
        public void SetPixels(Color[] colors) { var p = Pixels; Array.Copy(colors, p, Math.Min(colors.Length, p.Length)); }
        /// <summary>
        /// Nothing is uploaded anywhere: the pixels stay in the in-memory array that GetPixel
        /// reads.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int width, int height) { m_Width = width; m_Height = height; m_Pixels = null; return true; }

        // Reads the size from a PNG or JPEG header; the pixels themselves stay blank.
        internal bool LoadImageHeader(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
            {
                m_Width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                m_Height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                m_Pixels = null;
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        m_Height = (data[i + 5] << 8) | data[i + 6];
                        m_Width = (data[i + 7] << 8) | data[i + 8];
                        m_Pixels = null;
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data) => tex.LoadImageHeader(data);
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable) => tex.LoadImageHeader(data);
    }

    public sealed class Sprite : Object
    {
        Texture2D m_Texture;
        Rect m_Rect;
        Vector2 m_Pivot;
        float m_PixelsPerUnit = 100f;
        internal Sprite() { }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            // pivot is given normalised, kept in pixels as Unity reports it
            return new Sprite { m_Texture = texture, m_Rect = rect, m_Pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), m_PixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }

        public Texture2D texture => m_Texture;
        public Rect rect => m_Rect;
        public Rect textureRect => m_Rect;
        public Vector2 pivot => m_Pivot;
        public float pixelsPerUnit => m_PixelsPerUnit;
        public Vector4 border => Vector4.zero;
        public Bounds bounds
        {
            get
            {
                Vector2 size = m_Rect.size / m_PixelsPerUnit;
                Vector2 center = (m_Rect.size * 0.5f - m_Pivot) / m_PixelsPerUnit;
                return new Bounds(new Vector3(center.x, center.y, 0f), new Vector3(size.x, size.y, 0f));
            }
        }
    }

    public class Shader : Object
    {
        internal Shader() { }
        /// <summary>
        /// Unity's Shader.Find gives null for a shader it cannot find; this stub gives a new shader
        /// with any name, null included.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        [NonSerialized] Dictionary<string, object> m_Props = new Dictionary<string, object>();
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; name = source.name; m_Props = new Dictionary<string, object>(source.m_Props); }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        Dictionary<string, object> Props => m_Props ?? (m_Props = new Dictionary<string, object>());
        /// <summary>
        /// In Unity this is true for any property the shader declares; here it is true only for
        /// names set on this material or copied from its source.
        /// </summary>
        public bool HasProperty(string name) => Props.ContainsKey(name);
        public void SetColor(string name, Color value) => Props[name] = value;
        public Color GetColor(string name) => Props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public void SetFloat(string name, float value) => Props[name] = value;
        public float GetFloat(string name) => Props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetInt(string name, int value) => Props[name] = value;
        public int GetInt(string name) => Props.TryGetValue(name, out var v) && v is int i ? i : 0;
        public void SetTexture(string name, Texture value) => Props[name] = value;
        public Texture GetTexture(string name) => Props.TryGetValue(name, out var v) ? v as Texture : null;
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public bool dynamic => true;
        public int fontSize => 0;
    }

    public class Renderer : Component
    {
        Material m_Material;
        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        /// <summary>
        /// Unity's isVisible means some camera sees the renderer; here it is only enabled and on an
        /// active object.
        /// </summary>
        public bool isVisible => m_Enabled && m_GameObject.activeInHierarchy;
        public Material sharedMaterial { get => m_Material; set => m_Material = value; }
        /// <summary>
        /// Unity's material gives a per-renderer copy of sharedMaterial on first access; this stub
        /// gives the shared material itself, and only makes a blank one when none is set.
        /// </summary>
        public Material material { get => m_Material ?? (m_Material = new Material { name = "Default (Instance)" }); set => m_Material = value; }
        /// <summary>
        /// Only one material is kept: a setter array keeps its first entry, while Unity keeps every
        /// slot.
        /// </summary>
        public Material[] sharedMaterials { get => m_Material is null ? new Material[0] : new[] { m_Material }; set => m_Material = value != null && value.Length > 0 ? value[0] : null; }
        public Material[] materials { get => new[] { material }; set => sharedMaterials = value; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public enum SpriteDrawMode { Simple = 0, Sliced = 1, Tiled = 2 }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public SpriteDrawMode drawMode { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                if (sprite is null) return new Bounds(transform.position, Vector3.zero);
                Bounds b = sprite.bounds;
                // The box is moved and scaled but never turned, so rotation, flipX/flipY and the
                // size used by Sliced and Tiled modes leave it unchanged, unlike Unity's
                // world-space bounds.
                return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, transform.lossyScale));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    // ---- animation ----
    public class Motion : Object { }

    public sealed class AnimationClip : Motion
    {
        public AnimationClip() { }
        // A blank clip has no keys, so no length.
        public float length => 0f;
        public float frameRate { get; set; } = 60f;
        public bool legacy { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isLooping => wrapMode == WrapMode.Loop;
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public class RuntimeAnimatorController : Object
    {
        protected internal RuntimeAnimatorController() { }
        /// <summary>
        /// Always empty, unlike Unity, which lists the controller's clips; ClipFor therefore always
        /// falls back to blank clips of length 0, and StateLength counts them as 1, so
        /// normalizedTime is the seconds spent in the state.
        /// </summary>
        public AnimationClip[] animationClips => new AnimationClip[0];
    }

    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_NormalizedTime, m_Length, m_Speed;
        internal bool m_Loop;

        public bool IsName(string name) => name != null && m_Name != null && (name == m_Name || name == "Base Layer." + m_Name);
        /// <summary>
        /// No tags exist in this stub: IsTag is always false and tagHash is 0.
        /// </summary>
        public bool IsTag(string tag) => false;
        public float normalizedTime => m_NormalizedTime;
        public float length => m_Length;
        public float speed => m_Speed;
        public float speedMultiplier => 1f;
        public bool loop => m_Loop;
        public int fullPathHash => Animator.StringToHash("Base Layer." + m_Name);
        public int shortNameHash => Animator.StringToHash(m_Name ?? "");
        public int nameHash => fullPathHash;
        public int tagHash => 0;
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;
        internal float m_Weight;
        public AnimationClip clip => m_Clip;
        public float weight => m_Weight;
    }

    // No state machine: the state is the one last played (Play/CrossFade) or named by the last trigger, taken at the next
    // animator update of the frame, as a controller's transition would; its normalized time advances with the frame.
    public sealed class Animator : Behaviour, IEngineTick
    {
        static readonly Dictionary<int, string> s_HashNames = new Dictionary<int, string>();
        static readonly uint[] s_Crc = BuildCrc();

        RuntimeAnimatorController m_Controller;
        [NonSerialized] string m_State = "";
        [NonSerialized] float m_StateTime;
        [NonSerialized] string m_PendingState;
        [NonSerialized] float m_PendingNormalizedTime;
        [NonSerialized] Dictionary<string, object> m_Params = new Dictionary<string, object>();
        [NonSerialized] string m_PendingTrigger;
        [NonSerialized] Dictionary<string, AnimationClip> m_Clips = new Dictionary<string, AnimationClip>();

        // Not Unity API: what the code last asked of this animator, for hosts and tests.
        [NonSerialized] public string LastTrigger;
        public string StateName => m_State;

        public RuntimeAnimatorController runtimeAnimatorController { get => m_Controller; set { m_Controller = value; Rebind(); } }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public bool isInitialized => isActiveAndEnabled && !(m_Controller is null);
        public int layerCount => 1;
        public string GetLayerName(int layerIndex) => "Base Layer";

        Dictionary<string, object> Params => m_Params ?? (m_Params = new Dictionary<string, object>());

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (char ch in name ?? "") crc = s_Crc[(crc ^ (byte)ch) & 0xFF] ^ (crc >> 8);
            int h = (int)(crc ^ 0xFFFFFFFF);
            lock (s_HashNames) s_HashNames[h] = name;
            return h;
        }
        static uint[] BuildCrc()
        {
            var t = new uint[256];
            for (uint i = 0; i < 256; i++) { uint c = i; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; t[i] = c; }
            return t;
        }
        static string NameOf(int hash) { lock (s_HashNames) return s_HashNames.TryGetValue(hash, out var n) ? n : hash.ToString(); }

        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_PendingState = stateName;
            m_PendingNormalizedTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(NameOf(stateNameHash), layer, normalizedTime);
        /// <summary>
        /// The transition duration is ignored: the state switches whole at the next update, and
        /// IsInTransition stays false, while Unity blends over that time.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) => Play(stateName);
        public void CrossFade(string stateName, float transitionDuration, int layer) => Play(stateName, layer);
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) => Play(stateName, layer, normalizedTime);
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) => Play(stateName);

        public void SetTrigger(string name) { LastTrigger = name; m_PendingTrigger = name; }
        public void SetTrigger(int id) => SetTrigger(NameOf(id));
        public void ResetTrigger(string name) { if (m_PendingTrigger == name) m_PendingTrigger = null; }
        public void ResetTrigger(int id) => ResetTrigger(NameOf(id));
        public void SetBool(string name, bool value) => Params[name] = value;
        public void SetBool(int id, bool value) => SetBool(NameOf(id), value);
        public bool GetBool(string name) => Params.TryGetValue(name, out var v) && v is bool b && b;
        public bool GetBool(int id) => GetBool(NameOf(id));
        public void SetInteger(string name, int value) => Params[name] = value;
        public void SetInteger(int id, int value) => SetInteger(NameOf(id), value);
        public int GetInteger(string name) => Params.TryGetValue(name, out var v) && v is int i ? i : 0;
        public int GetInteger(int id) => GetInteger(NameOf(id));
        public void SetFloat(string name, float value) => Params[name] = value;
        /// <summary>
        /// Damping is ignored and the value is set at once; Unity moves it toward the target over
        /// dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => Params[name] = value;
        public void SetFloat(int id, float value) => SetFloat(NameOf(id), value);
        public float GetFloat(string name) => Params.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public float GetFloat(int id) => GetFloat(NameOf(id));

        public void Rebind()
        {
            m_State = "";
            m_StateTime = 0f;
            m_PendingState = null;
            m_PendingTrigger = null;
            Params.Clear();
        }

        AnimationClip ClipFor(string state)
        {
            if (!(m_Controller is null))
                foreach (var c in m_Controller.animationClips) if (!(c is null) && c.name == state) return c;
            if (m_Clips == null) m_Clips = new Dictionary<string, AnimationClip>();
            if (!m_Clips.TryGetValue(state, out var clip)) m_Clips[state] = clip = new AnimationClip { name = state };
            return clip;
        }

        float StateLength() { float l = ClipFor(m_State).length; return l > 0f ? l : 1f; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { m_Name = m_State, m_NormalizedTime = m_StateTime / StateLength(), m_Length = StateLength(), m_Speed = speed, m_Loop = ClipFor(m_State).isLooping };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default;
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => new[] { new AnimatorClipInfo { m_Clip = ClipFor(m_State), m_Weight = 1f } };
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) => new AnimatorClipInfo[0];
        public bool IsInTransition(int layerIndex) => false;

        public void Update(float deltaTime) => Advance(deltaTime);

        void IEngineTick.EngineTick(float deltaTime, float unscaledDeltaTime) => Advance(updateMode == AnimatorUpdateMode.UnscaledTime ? unscaledDeltaTime : deltaTime);

        void Advance(float dt)
        {
            if (m_PendingState != null)
            {
                m_State = m_PendingState;
                // On the frame a pending state is taken, dt is not added, so its time starts
                // exactly at the requested point; e.g. Play("Run", -1, 0.5f) on a blank clip gives
                // 0.5 seconds.
                m_StateTime = m_PendingNormalizedTime * StateLength();
                m_PendingState = null;
                m_PendingTrigger = null;
            }
            else if (m_PendingTrigger != null)
            {
                m_State = m_PendingTrigger;
                m_StateTime = 0f;
                m_PendingTrigger = null;
            }
            else m_StateTime += dt * speed;
        }

        internal override void EngineEnabledChanged(bool live)
        {
            if (!live && !keepAnimatorControllerStateOnDisable) { m_State = ""; m_StateTime = 0f; }
        }
    }

    // ---- audio ----
    public sealed class AudioClip : Object
    {
        int m_Samples, m_Channels = 1, m_Frequency = 44100;
        internal AudioClip() { }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, m_Samples = lengthSamples, m_Channels = channels, m_Frequency = frequency };
        public float length => m_Frequency > 0 ? (float)m_Samples / m_Frequency : 0f;
        public int samples => m_Samples;
        public int channels => m_Channels;
        public int frequency => m_Frequency;
        public bool LoadAudioData() => true;
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Behaviour, IEngineTick
    {
        float m_Volume = 1f;
        [NonSerialized] bool m_Playing, m_Paused;
        [NonSerialized] float m_Time;
        // Not Unity API: every clip passed to PlayOneShot, in order.
        [NonSerialized] public List<AudioClip> OneShots = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public int priority { get; set; } = 128;
        public bool ignoreListenerPause { get; set; }
        public float time { get => m_Time; set => m_Time = value; }
        public bool isPlaying => m_Playing && !m_Paused;

        public void Play()
        {
            if (clip is null) { m_Playing = false; return; }
            m_Playing = true; m_Paused = false; m_Time = 0f;
            PlayerLoop.ClipStarted?.Invoke(this, clip);
        }
        public void Play(ulong delay) => Play();
        /// <summary>
        /// The delay is ignored and the clip starts at once, unlike Unity, which waits before
        /// playing.
        /// </summary>
        public void PlayDelayed(float delay) => Play();
        public void Stop() { m_Playing = false; m_Paused = false; m_Time = 0f; }
        public void Pause() { if (m_Playing) m_Paused = true; }
        public void UnPause() { m_Paused = false; }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (OneShots == null) OneShots = new List<AudioClip>();
            if (clip is null) return;
            OneShots.Add(clip);
            PlayerLoop.ClipStarted?.Invoke(this, clip);
        }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var src = go.AddComponent<AudioSource>();
            src.clip = clip;
            src.volume = volume;
            src.Play();
            Object.Destroy(go, clip is null ? 0f : Math.Max(clip.length, 0.01f));
        }

        void IEngineTick.EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (!m_Playing || m_Paused) return;
            // The time runs on unscaled time times the pitch's size; e.g. at pitch 2 and 0.1 s it
            // gains 0.2 s.
            m_Time += unscaledDeltaTime * Math.Abs(pitch);
            float len = clip is null ? 0f : clip.length;
            if (len <= 0f) return; // a blank clip plays until stopped
            if (m_Time >= len) { if (loop) m_Time %= len; else Stop(); }
        }

        internal override void EngineEnabledChanged(bool live)
        {
            if (live) { if (playOnAwake && !(clip is null)) Play(); }
            else Stop();
        }
    }

    // ---- particles ----
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }

    public sealed class ParticleSystem : Component, IEngineTick
    {
        public struct MinMaxCurve
        {
            public ParticleSystemCurveMode mode { get; set; }
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float curveMultiplier { get; set; }
            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constant; constantMin = constant; constantMax = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constant = max; constantMin = min; constantMax = max; curveMultiplier = 1f; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public struct MinMaxGradient
        {
            public ParticleSystemGradientMode mode { get; set; }
            public Color color { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public MinMaxGradient(Color color) { mode = ParticleSystemGradientMode.Color; this.color = color; colorMin = color; colorMax = color; }
            public MinMaxGradient(Color min, Color max) { mode = ParticleSystemGradientMode.TwoColors; color = max; colorMin = min; colorMax = max; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }

        public struct MainModule
        {
            readonly ParticleSystem m_Owner;
            internal MainModule(ParticleSystem owner) { m_Owner = owner; }
            public float duration { get => m_Owner.m_Duration; set => m_Owner.m_Duration = value; }
            public bool loop { get => m_Owner.m_Loop; set => m_Owner.m_Loop = value; }
            public bool playOnAwake { get => m_Owner.m_PlayOnAwake; set => m_Owner.m_PlayOnAwake = value; }
            public MinMaxCurve startDelay { get => m_Owner.m_StartDelay; set => m_Owner.m_StartDelay = value; }
            public MinMaxCurve startLifetime { get => m_Owner.m_StartLifetime; set => m_Owner.m_StartLifetime = value; }
            public MinMaxCurve startSpeed { get => m_Owner.m_StartSpeed; set => m_Owner.m_StartSpeed = value; }
            public MinMaxCurve startSize { get => m_Owner.m_StartSize; set => m_Owner.m_StartSize = value; }
            public MinMaxCurve startRotation { get => m_Owner.m_StartRotation; set => m_Owner.m_StartRotation = value; }
            public MinMaxGradient startColor { get => m_Owner.m_StartColor; set => m_Owner.m_StartColor = value; }
            public MinMaxCurve gravityModifier { get => m_Owner.m_Gravity; set => m_Owner.m_Gravity = value; }
            public float simulationSpeed { get => m_Owner.m_SimulationSpeed; set => m_Owner.m_SimulationSpeed = value; }
            public int maxParticles { get => m_Owner.m_MaxParticles; set => m_Owner.m_MaxParticles = value; }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem m_Owner;
            internal EmissionModule(ParticleSystem owner) { m_Owner = owner; }
            public bool enabled { get => m_Owner.m_EmissionEnabled; set => m_Owner.m_EmissionEnabled = value; }
            public MinMaxCurve rateOverTime { get => m_Owner.m_RateOverTime; set => m_Owner.m_RateOverTime = value; }
        }

        internal float m_Duration = 5f, m_SimulationSpeed = 1f;
        internal bool m_Loop = true, m_PlayOnAwake = true, m_EmissionEnabled = true;
        internal int m_MaxParticles = 1000;
        internal MinMaxCurve m_StartDelay = 0f, m_StartLifetime = 5f, m_StartSpeed = 5f, m_StartSize = 1f, m_StartRotation = 0f, m_Gravity = 0f, m_RateOverTime = 10f;
        internal MinMaxGradient m_StartColor = Color.white;
        [NonSerialized] bool m_Playing, m_Paused, m_Emitting;
        [NonSerialized] float m_Time;

        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public bool isPlaying => m_Playing && !m_Paused;
        public bool isEmitting => m_Emitting && !m_Paused;
        public bool isStopped => !m_Playing;
        public bool isPaused => m_Paused;
        public float time { get => m_Time; set => m_Time = value; }
        /// <summary>
        /// No particles exist: the count is always 0, and Emit and Clear do nothing.
        /// </summary>
        public int particleCount => 0;

        IEnumerable<ParticleSystem> Targets(bool withChildren)
        {
            if (!withChildren) { yield return this; yield break; }
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) yield return p;
        }

        public void Play() => Play(true);
        public void Play(bool withChildren) { foreach (var p in Targets(withChildren)) { if (!p.m_Playing) p.m_Time = 0f; p.m_Playing = true; p.m_Emitting = true; p.m_Paused = false; } }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);
        /// <summary>
        /// stopBehavior is ignored; playing and emitting both end at once.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { foreach (var p in Targets(withChildren)) { p.m_Playing = false; p.m_Emitting = false; p.m_Paused = false; } }
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) { foreach (var p in Targets(withChildren)) if (p.m_Playing) p.m_Paused = true; }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) { }
        public void Emit(int count) { }
        /// <summary>
        /// Unity's Simulate restarts the system by default before moving it on; here t is only
        /// added to time, whether or not the system plays.
        /// </summary>
        public void Simulate(float t) { m_Time += t; }
        public bool IsAlive() => IsAlive(true);
        /// <summary>
        /// withChildren is ignored; alive means only that this system is playing.
        /// </summary>
        public bool IsAlive(bool withChildren) => m_Playing;

        void IEngineTick.EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (!m_Playing || m_Paused) return;
            m_Time += deltaTime * m_SimulationSpeed;
            // A looping system never stops by itself; a non-looping one stops emitting once time
            // reaches duration and stops playing after the longest start lifetime more. With the
            // defaults (5 and 5) that is at 5 s and at 10 s, and startDelay is not counted.
            if (!m_Loop)
            {
                if (m_Time >= m_Duration) m_Emitting = false;
                if (m_Time >= m_Duration + m_StartLifetime.constantMax) m_Playing = false;
            }
        }

        internal override void EngineEnabledChanged(bool live)
        {
            if (live) { if (m_PlayOnAwake) Play(false); }
            else { m_Playing = false; m_Emitting = false; m_Paused = false; }
        }
    }
}
