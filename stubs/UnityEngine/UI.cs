// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. UI elements keep their values; input arrives as pointer events from the host program.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>On a screen-space canvas a UI element's position is already in screen points.</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => new Vector2(worldPoint.x, worldPoint.y);
    }

    namespace Events
    {
        public class UnityEvent<T0>
        {
            readonly List<Action<T0>> listeners = new List<Action<T0>>();
            public void AddListener(Action<T0> call) => listeners.Add(call);
            public void Invoke(T0 arg)
            {
                foreach (var l in listeners.ToArray()) l(arg);
            }
        }
    }

    namespace UI
    {
        public class Text : Behaviour
        {
            public string text = "";
        }

        public class Image : Behaviour
        {
            public Color color = Color.white;
            [SerializeField] float fill = 1f;
            /// <summary>Clamped to 0..1.</summary>
            public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
        }

        /// <summary>A changed value is sent to the listeners, as a dragged slider or a picked option does.</summary>
        public class Control<T> : Behaviour
        {
            [SerializeField] T current;
            public readonly Events.UnityEvent<T> onValueChanged = new Events.UnityEvent<T>();
            public T value
            {
                get => current;
                set
                {
                    if (Equals(current, value)) return;
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public class Slider : Control<float> { }

        public class Dropdown : Control<int> { }
    }

    namespace EventSystems
    {
        public class PointerEventData
        {
            public Vector2 position;
        }

        public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
        public interface IDragHandler { void OnDrag(PointerEventData eventData); }
        public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    }
}
