/*
 * Applies a language choice, saves it under LanguageSelected, and refreshes each listed
 * TextLoader.
 */
using UnityEngine;

public class TextReloader : MonoBehaviour
{
    public TextLoader[] textsToReload;

    public void Reload(int _newLanguage)
    {
        // Index 0 becomes 1 (Spanish); index 1 becomes 2 (English).
        Main.instance.languageSelected = _newLanguage + 1;
        PlayerPrefs.SetInt("LanguageSelected", _newLanguage + 1);
        for (int i = 0; i < textsToReload.Length; i++)
        {
            textsToReload[i].ReloadText();
        }
    }
}
