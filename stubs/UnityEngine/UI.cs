// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events):
// value holders that draw nothing; a click or value change calls the listeners added in code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 anchoredPosition, sizeDelta, anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f), offsetMin, offsetMax;
        /// <summary>
        /// Always starts at 0,0 with the size of sizeDelta, ignoring pivot and anchors. Unity
        /// offsets it by the pivot, so a 100-wide rect with the default pivot starts at x = -50
        /// there.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
        public Vector3 localScale { get { return transform.localScale; } set { transform.localScale = value; } }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        // Corners of the rectangle around its position: bottom left, top left, top right, bottom right.
        public void GetWorldCorners(Vector3[] corners)
        {
            // Corners are centred on the position whatever the pivot, rotation or scale, all of
            // which Unity applies.
            Vector3 p = transform.position;
            float w = sizeDelta.x / 2f, h = sizeDelta.y / 2f;
            corners[0] = new Vector3(p.x - w, p.y - h, p.z); corners[1] = new Vector3(p.x - w, p.y + h, p.z);
            corners[2] = new Vector3(p.x + w, p.y + h, p.z); corners[3] = new Vector3(p.x + w, p.y - h, p.z);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action a) { listeners.Add(a); }
        public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
    }
    public class UnityEvent<T>
    {
        readonly List<Action<T>> listeners = new List<Action<T>>();
        public void AddListener(Action<T> a) { listeners.Add(a); }
        public void Invoke(T v) { foreach (Action<T> a in listeners.ToArray()) a(v); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { public Vector2 position; }
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    /// <summary>Knows the UI object under the pointer, as the host tells it.</summary>
    public class EventSystem : Behaviour
    {
        public static EventSystem current;
        public GameObject hovered;
        public GameObject currentSelectedGameObject;
        void Awake() { current = this; }
        public bool IsPointerOverGameObject() { return hovered && hovered.activeInHierarchy; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public Material material;
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
        public Font font;
    }
    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }
    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors;
        public Graphic targetGraphic;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        internal override Component CloneHolder() { var b = (Button)base.CloneHolder(); b.onClick = new ButtonClickedEvent(); return b; }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        public Graphic graphic;
        bool _isOn;
        public bool isOn
        {
            get { return _isOn; }
            set { if (_isOn == value) return; _isOn = value; onValueChanged.Invoke(value); }
        }
        internal override Component CloneHolder() { var t = (Toggle)base.CloneHolder(); t.onValueChanged = new ToggleEvent(); return t; }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue, maxValue = 1f;
        float _value;
        public float value
        {
            get { return _value; }
            // Not clamped to minValue and maxValue as Unity's Slider does.
            set { if (_value == value) return; _value = value; onValueChanged.Invoke(value); }
        }
    }

    public class Scrollbar : Selectable
    {
        public float value, size = 0.2f;
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged = new DropdownEvent();
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        int _value;
        public int value
        {
            get { return _value; }
            set { if (_value == value) return; _value = value; onValueChanged.Invoke(value); }
        }
        public void RefreshShownValue() { if (captionText && _value < options.Count) captionText.text = options[_value].text; }
        public void Hide() { }
        internal override Component CloneHolder() { var d = (Dropdown)base.CloneHolder(); d.options = new List<OptionData>(options); d.onValueChanged = new DropdownEvent(); return d; }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit = new SubmitEvent();
        public string text = "";
        public bool isFocused;
        public int characterLimit;
        public void ActivateInputField() { isFocused = true; }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content;
        public float verticalNormalizedPosition = 1f, horizontalNormalizedPosition;
    }

    public class CanvasScaler : Behaviour
    {
        public float scaleFactor = 1f;
        public Vector2 referenceResolution = new Vector2(800, 600);
    }

}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// Any name is stored and true returned, where Unity returns false for a parameter the
        /// mixer does not expose.
        /// </summary>
        public bool SetFloat(string name, float v) { values[name] = v; return true; }
        public bool GetFloat(string name, out float v) { return values.TryGetValue(name, out v); }
    }
    public class AudioMixerGroup : Object { public AudioMixer audioMixer; }
}
