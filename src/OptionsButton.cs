/*
 * Toggles an options panel on button presses, playing a pooled sound each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsButton : MonoBehaviour {

    public Image optionsPannel;

    public GameObject buttonSound;

    public bool showOptions;

    /// <summary>
    /// The panel is hidden whenever this object is enabled, so the options always start closed.
    /// </summary>
    private void OnEnable()
    {
        showOptions = false;
        optionsPannel.gameObject.SetActive(showOptions);
    }

    public void ShowHideOptions()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        showOptions = !showOptions;
        optionsPannel.gameObject.SetActive(showOptions);
    }
}
