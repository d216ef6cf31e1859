// Stand-in for UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems: UI components as data holders, no drawing.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fillAmountValue = 1f;
        public float fillAmount { get { return fillAmountValue; } set { fillAmountValue = Mathf.Clamp01(value); } }
    }

    // Events are readonly fields: Instantiate does not copy the listeners added in code, as in Unity.
    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        /// <summary>
        /// Nothing here raises onClick from pointer input, so it fires only when code calls Invoke.
        /// </summary>
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    /// <summary>
    /// Setting isOn raises no event here, unlike Unity, whose Toggle fires onValueChanged on a
    /// change.
    /// </summary>
    public class Toggle : Behaviour
    {
        public bool isOn;
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float minValue;
        public float maxValue = 1f;
        float valueValue;
        /// <summary>
        /// Clamps as Unity does, but no onValueChanged is raised, since this Slider has none.
        /// </summary>
        public float value { get { return valueValue; } set { valueValue = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class Dropdown : Behaviour
    {
        public class DropdownEvent : UnityEvent<int> { }
        public readonly DropdownEvent onValueChanged = new DropdownEvent();
        int selected;
        public int value { get { return selected; } set { if (value == selected) return; selected = value; onValueChanged.Invoke(value); } }
    }

    public class InputField : Behaviour
    {
        public string text = "";
        public readonly UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }
}

namespace UnityEngine
{
    /// <summary>Holds a UI element's size only; it is an extra component beside the object's Transform.</summary>
    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
}
