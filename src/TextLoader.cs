/*
 * Fills a UI Text with TextManager's string for the chosen key on every enable and on each
 * ReloadText call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLoader : MonoBehaviour
{
    public TextManager.Texts textToPrint;
    public Text textComponent;

    void OnEnable()
    {
        ReloadText();
    }

    public void ReloadText()
    {
        if (textComponent == null)
        {
            textComponent = GetComponent<Text>();
            // With no Text to fill, this component removes itself.
            if(textComponent == null)
            {
                Destroy(this);
                return;
            }
        }

        textComponent.text = TextManager.instance.LoadText(textToPrint);
    }
}
