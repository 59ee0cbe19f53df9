/*
 * Opens a fixed Instagram profile through the app's URL scheme.
 */
using UnityEngine;

public class OpenInstagram : MonoBehaviour
{
    public void OpenInsta()
    {
        Application.OpenURL("instagram://user?username=pelnorel");
    }
}
