// Stand-in for UnityEngine.UI: Image, Button, CanvasScaler and LayoutElement as plain value-holding components.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public float fillAmount { get; set; } = 1;
        public Type type { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        /// <summary>
        /// Only code invokes onClick here; clicks never reach this Button, unlike Unity.
        /// </summary>
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution { get; set; }
    }

    public class LayoutElement : MonoBehaviour
    {
        public float preferredWidth { get; set; }
        public float preferredHeight { get; set; }
    }
}
