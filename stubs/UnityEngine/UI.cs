// Stands in for Unity's engine API: Canvas, UnityEngine.UI components, UnityEngine.Events and UnityEngine.EventSystems (state only, nothing drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool isRootCanvas => transform.parent is null || transform.parent.GetComponentInParent<Canvas>() == null;
        public Canvas rootCanvas { get { Canvas c = this; for (Transform t = transform.parent; !(t is null); t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        /// <summary>
        /// This does nothing in this stub, while Unity runs the pending layout and graphic rebuilds
        /// of all canvases.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    // Only runtime listeners exist here (a scene's persistent listeners are what the host calls by name).
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] internal List<Delegate> m_Calls = new List<Delegate>();
        internal List<Delegate> Calls => m_Calls ?? (m_Calls = new List<Delegate>());
        public int GetPersistentEventCount() => 0;
        public string GetPersistentMethodName(int index) => "";
        public Object GetPersistentTarget(int index) => null;
        public void RemoveAllListeners() => Calls.Clear();
        internal Delegate[] Snapshot() => Calls.ToArray();
        public override string ToString() => base.ToString() + " " + GetType().FullName;
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public UnityEvent() { }
        public void AddListener(UnityAction call) => Calls.Add(call);
        public void RemoveListener(UnityAction call) => Calls.Remove(call);
        public void Invoke() { foreach (UnityAction a in Snapshot()) a(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Calls.Add(call);
        public void RemoveListener(UnityAction<T0> call) => Calls.Remove(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Snapshot()) a(arg0); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => Calls.Add(call);
        public void RemoveListener(UnityAction<T0, T1> call) => Calls.Remove(call);
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in Snapshot()) a(arg0, arg1); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) => Calls.Add(call);
        public void RemoveListener(UnityAction<T0, T1, T2> call) => Calls.Remove(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> a in Snapshot()) a(arg0, arg1, arg2); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;
        public static EventSystem current
        {
            get
            {
                if (Object.Alive(s_Current) && s_Current.isActiveAndEnabled) return s_Current;
                foreach (var mb in Engine.Behaviours) if (mb is EventSystem es && es.isActiveAndEnabled) return es;
                return null;
            }
            set => s_Current = value;
        }
        public GameObject currentSelectedGameObject { get; private set; }
        public GameObject firstSelectedGameObject { get; set; }
        public bool sendNavigationEvents { get; set; } = true;
        public int pixelDragThreshold { get; set; } = 10;
        /// <summary>
        /// The stub only stores the selection. Unity also sends deselect events to the old object
        /// and select events to the new one, and refuses a call made while a selection change is
        /// still running.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) => currentSelectedGameObject = selected;
        // No UI raycasting here, so the pointer is never reported over a UI element.
        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;
    }

    public abstract class AbstractEventData
    {
        protected bool m_Used;
        public virtual bool used => m_Used;
        public virtual void Use() => m_Used = true;
        public virtual void Reset() => m_Used = false;
    }

    public class BaseEventData : AbstractEventData
    {
        readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        public GameObject selectedObject { get => m_EventSystem?.currentSelectedGameObject; set => m_EventSystem?.SetSelectedGameObject(value); }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public enum FramePressState { Pressed = 0, Released = 1, PressedAndReleased = 2, NotChanged = 3 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; private set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerPress { get => m_Press; set { if (!ReferenceEquals(m_Press, value)) { lastPress = m_Press; m_Press = value; } } }
        GameObject m_Press;
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; } = -1;
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; } = true;
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public bool IsPointerMoving() => delta.sqrMagnitude > 0f;
        public bool IsScrolling() => scrollDelta.sqrMagnitude > 0f;
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    [DisallowMultipleComponent]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual bool raycastTarget { get; set; } = true;
        public virtual Material material { get => m_Material; set => m_Material = value; }
        public virtual Material materialForRendering => m_Material;
        public virtual Texture mainTexture => null;
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => GetComponentInParent<Canvas>();
        /// <summary>
        /// The depth is fixed at -1 here. Unity reports the depth the canvas renderer gave the
        /// graphic, and gives -1 only when the graphic is not drawn.
        /// </summary>
        public int depth => -1;
        /// <summary>
        /// These dirty calls do nothing here, while Unity queues the graphic for a layout, vertex
        /// or material rebuild.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        // Fades happen over time on the canvas renderer, which has no state here.
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        public Text() { m_Color = new Color(0.19607843f, 0.19607843f, 0.19607843f, 1f); }
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        /// <summary>
        /// This is always null here, while Unity gives the texture of the font's material.
        /// </summary>
        public override Texture mainTexture => null;
        // Rough measure with no font: half the font size per character, one line per newline.
        public virtual float preferredWidth { get { float w = 0f; foreach (var line in m_Text.Split('\n')) w = Math.Max(w, line.Length * fontSize * 0.5f); return w; } }
        public virtual float preferredHeight => m_Text.Split('\n').Length * fontSize * lineSpacing;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left = 0, Right = 1 }
        public enum OriginVertical { Bottom = 0, Top = 1 }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;
        [NonSerialized] Sprite m_OverrideSprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Sprite overrideSprite { get => m_OverrideSprite ?? m_Sprite; set => m_OverrideSprite = value; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public bool fillClockwise { get; set; } = true;
        public bool fillCenter { get; set; } = true;
        public int fillOrigin { get; set; }
        public bool preserveAspect { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        /// <summary>
        /// This gives null when no sprite is set and ignores overrideSprite. Unity reads the active
        /// sprite and falls back to the material's texture or to a white texture.
        /// </summary>
        public override Texture mainTexture => m_Sprite?.texture;
        public override void SetNativeSize()
        {
            if (m_Sprite is null || rectTransform is null) return;
            // The stub copies the sprite's pixel size as it is. Unity also divides by the sprite's
            // pixels per unit relative to the canvas, sets anchorMax to anchorMin, and resizes
            // only Simple and Filled images.
            rectTransform.sizeDelta = m_Sprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        /// <summary>
        /// This gives null when no texture is set, while Unity falls back to the material's texture
        /// or to a white texture.
        /// </summary>
        public override Texture mainTexture => texture;
    }

    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
        [SerializeField] bool m_Interactable = true;
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public Graphic targetGraphic { get; set; }
        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
        public Transition transition { get; set; } = Transition.ColorTint;
        public Animator animator => GetComponent<Animator>();
        /// <summary>
        /// Only this component's flag is read here. Unity also gives false when a parent
        /// CanvasGroup blocks interaction.
        /// </summary>
        public virtual bool IsInteractable() => m_Interactable;
        public virtual void Select() { var es = EventSystem.current; if (es != null) es.SetSelectedGameObject(gameObject); }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] Vector2 m_NormalizedPosition = new Vector2(0f, 1f);
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        public Vector2 normalizedPosition
        {
            get => m_NormalizedPosition;
            set
            {
                // The setter only stores the value and raises the event. Unity moves content to
                // match, and raises onValueChanged from its update when the content has moved.
                if (m_NormalizedPosition == value) return;
                m_NormalizedPosition = value;
                m_OnValueChanged.Invoke(value);
            }
        }
        public float horizontalNormalizedPosition { get => m_NormalizedPosition.x; set => normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
        public float verticalNormalizedPosition { get => m_NormalizedPosition.y; set => normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
        public void StopMovement() => velocity = Vector2.zero;
    }
}
