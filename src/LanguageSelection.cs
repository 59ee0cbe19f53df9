/*
 * Saves the chosen language index plus one in Main and PlayerPrefs, then opens player selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LanguageSelection : MonoBehaviour
{
    public void LanguageSelected(int _language)
    {
        Main.instance.languageSelected = _language + 1;
        PlayerPrefs.SetInt("LanguageSelected", _language + 1);
        SceneManager.LoadScene("02_PlayerSelection");
    }
}
