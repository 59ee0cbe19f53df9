using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the add-player button directly under the last player button every frame, so it follows as
/// players are added or removed.
/// </summary>
public class AddPlayerButtonManager : MonoBehaviour {

    public GameObject addButton;

    public PlayerSelectionFunctions psf;

	// Use this for initialization
	void Start () {
        psf = GetComponent<PlayerSelectionFunctions>();
	}
	
	// Update is called once per frame
	void Update () {

        // Index playerNumber - 1 is the last player, so playerNumber must be at least 1 and no
        // larger than psf.playerButtons. The button is placed 110 units below that entry.
        addButton.transform.localPosition = psf.playerButtons[Main.instance.playerNumber-1].transform.localPosition - Vector3.up * 110f;

	}
}
