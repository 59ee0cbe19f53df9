/*
 * Button callbacks that open the player-selection scene, show an interstitial ad through
 * EasyGoogleMobileAds, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonsFunctions : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            
        }
		
		if (Application.platform == RuntimePlatform.Android)
        {
            
        }
    }

    public void LoadMainMenu()
    {
        SceneManager.LoadScene("02_PlayerSelection");
    }

    public void ShowOnterstitial()
    {
        EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
    }

    public void AplicationQuit()
    {
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }
}
