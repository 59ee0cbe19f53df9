/*
 * Copies the stored name into the SaveNames component on the child named InputField.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerName : MonoBehaviour {

    public string playerName;
    public int index;

	public void ChangeSaveName () {
        transform.Find("InputField").GetComponent<SaveNames>().namePlayer = playerName;
	}
}
