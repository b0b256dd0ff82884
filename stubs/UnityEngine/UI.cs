// Stand-in for UnityEngine.UI: Button, Image, Slider and ScrollRect, holding their values.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent { }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Unity's Slider clamps value to its minimum and maximum and raises onValueChanged; this
        /// stub stores any value as set.
        /// </summary>
        public float value;
    }

    public class ScrollRect : Behaviour
    {
        public Vector2 normalizedPosition;
    }
}
