/*
 * Cycles a UI Button or Text through a Gradient by moving progression back and forth between 0 and
 * 1 at speed units per second.
 */
using UnityEngine;
using UnityEngine.UI;
public class ColorThings : MonoBehaviour
{
    public Gradient gradient;
    Button button;
    Text text;
    private float progression;
    public float speed;
    bool up;
    bool isButton;
    
    void Start()
    {
        button = this.GetComponent<Button>();
        // Without a Button the Text is used instead, and an object with neither leaves text null.
        if (button == null)
        {
            isButton = false;
            text = this.GetComponent<Text>();
        }
        else
        {
            isButton = true;
        }
        progression = 0;
        up = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (up)
        {
            // With speed 0.5, one pass from 0 to 1 takes two seconds. The value can step slightly
            // past 1 or below 0 before the direction flips.
            progression += Time.deltaTime * speed;
            if (progression >= 1)
            {
                up = false;
            }
        }
        else
        {
            progression -= Time.deltaTime * speed;
            if (progression <= 0f)
            {
                up = true;
            }
        }
        if (isButton)
        {
            // ColorBlock is a struct, so the copy is edited and assigned back for the change to
            // apply.
            ColorBlock cb = button.colors;
            cb.normalColor = gradient.Evaluate(progression);
            cb.highlightedColor = gradient.Evaluate(progression);
            cb.pressedColor = gradient.Evaluate(progression);
            button.colors = cb;
        }
        else
        {
            text.color = gradient.Evaluate(progression);
        }
    }
}
