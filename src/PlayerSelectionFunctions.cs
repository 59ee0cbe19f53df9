using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Player selection screen: shows one entry per player, adds and removes entries, and goes on to the
/// categories once every player has a name.
/// </summary>
public class PlayerSelectionFunctions : MonoBehaviour
{
    /// <summary>
    /// Eight entries, the most names Main loads; each has a PlayerName and a child "InputField".
    /// </summary>
    public GameObject[] playerButtons;

    public GameObject buttonSound;

    void Start()
    {
        // Every minigame needs two players, so a first launch starts with two empty entries.
        while (Main.instance.playerNumber < 2)
        {
            Main.instance.playerList.Add(string.Empty);
            Main.instance.playerNumber++;
        }

        for (int i = 0; i < playerButtons.Length; i++)
        {
            playerButtons[i].SetActive(false);
            if (i < Main.instance.playerNumber)
            {
                ShowEntry(i, Main.instance.playerList[i]);
            }
        }
    }

    public void AddPlayer()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (Main.instance.playerNumber < playerButtons.Length)
        {
            Main.instance.playerList.Add(string.Empty);
            Main.instance.playerNumber++;
            ShowEntry(Main.instance.playerNumber - 1, string.Empty);
        }
    }

    /// <summary>
    /// Removes the last entry and its saved name, so the next start doesn't load it.
    /// </summary>
    public void RemovePlayer()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (Main.instance.playerNumber > 2)
        {
            Main.instance.playerNumber--;
            Main.instance.playerList.RemoveAt(Main.instance.playerNumber);
            PlayerPrefs.SetString("Player" + Main.instance.playerNumber, string.Empty);
            playerButtons[Main.instance.playerNumber].SetActive(false);
        }
    }

    public void Continue()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (!Main.instance.playerList.Contains(string.Empty))
        {
            SceneManager.LoadScene("03_CategorySelection");
        }
    }

    /// <summary>
    /// The entry's SaveNames shows the name when the entry turns active.
    /// </summary>
    void ShowEntry(int _index, string _name)
    {
        PlayerName playerName = playerButtons[_index].GetComponent<PlayerName>();
        playerName.index = _index;
        playerName.playerName = _name;
        playerName.ChangeSaveName();
        playerButtons[_index].SetActive(true);
    }
}
