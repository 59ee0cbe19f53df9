using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a player entry's "InputField": shows the entry's name and saves what is typed.
/// </summary>
public class SaveNames : MonoBehaviour
{
    /// <summary>
    /// Set by PlayerName.ChangeSaveName.
    /// </summary>
    public string namePlayer;

    void OnEnable()
    {
        GetComponent<InputField>().text = namePlayer;
    }

    /// <summary>
    /// The field's end-edit callback: the text becomes the player's name, on the entry, in
    /// Main.playerList and under the "Player" + index key that Main.Start loads.
    /// </summary>
    public void SaveName()
    {
        namePlayer = GetComponent<InputField>().text;
        PlayerName playerName = transform.parent.GetComponent<PlayerName>();
        playerName.playerName = namePlayer;
        Main.instance.playerList[playerName.index] = namePlayer;
        PlayerPrefs.SetString("Player" + playerName.index, namePlayer);
    }
}
