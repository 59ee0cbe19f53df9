// Stand-in for Unity's UI (UnityEngine.UI): the elements hold their values and draw nothing. The
// host calls a button's or field's handler itself, as the UI would on a tap. It is not Unity.
namespace UnityEngine.UI
{
    /// <summary>
    /// A coloured UI element.
    /// </summary>
    public class Graphic : Component
    {
        public Color color = Color.white;

        public RectTransform rectTransform
        {
            get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); }
        }
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
    }

    public class Button : Component
    {
        public ColorBlock colors;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class InputField : Component
    {
        public string text = string.Empty;
    }
}
