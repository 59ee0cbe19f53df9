using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tints a UI image blue in the lower half of the screen and red in the upper half, following its
/// current position.
/// </summary>
public class ColorControl : MonoBehaviour
    {
        public Image image;

        public Color red;
        public Color blue;


        // Start is called before the first frame update
        void Start()
        {
            image = GetComponent<Image>();
        }

        // Update is called once per frame
        void Update()
        {
            // Compares screen-space position, so this holds for an image on a screen-space canvas.
            if (transform.position.y < Screen.height / 2)
            {
                image.color = blue;
            }
            else
            {
                image.color = red;
            }
        }
}
