/*
 * Keeps the game-wide state in one persistent object: the saved player names, which challenge
 * categories are on, the last round's winner and loser names, the language, and a round counter
 * used to pace ads. Awake keeps a single instance and publishes the MusicManager found on the same
 * GameObject. Start loads saved names, prepares an interstitial, keeps the object alive across
 * scene loads and opens the first screen. Other scripts reach it through the static instance and
 * change screens through LoadScene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main : MonoBehaviour
{
    /// <summary>
    /// Set by the first Main to wake; every other script reads shared state through it, so it must
    /// exist before any of them use it.
    /// </summary>
    public static Main instance = null;

    public int playerNumber;
    /// <summary>
    /// Counted up once per challenge screen by RetoManager.Start and read by
    /// RetoManager.LoadNextScene to decide when to show an ad.
    /// </summary>
    public int gamesNumber;
    public List<string> playerList;

    public bool c_drunk;
    public bool c_erotic;
    public bool c_hit;
    public bool c_crazy;

    public bool random;

    public string winnerName;
    public string looserName;

    public int languageSelected;

    public enum Scenes
    {
        LanguageSelection,
        PlayerSelection,
        CategorySelection,
        GameSelection,
        Reto,//Challenge
        CrazyColours,
        Dodge,
        FastClicks,
        Pong,
        ThrowBalls,
        ReactionSpeed,
        GuitarHero
    };

    public enum Challenges
    {
        DRUNK = 0,
        EROTIC = 1,
        TRUE = 2,
        CRAZY = 3
    };

    public static MusicManager musicManager;

    /// <summary>
    /// A second Main destroys its own GameObject and returns early, so musicManager keeps pointing
    /// at the surviving instance's component.
    /// </summary>
    private void Awake()
    {
        //Singleton
        if (instance == null)
        {
            instance = this;
        }
        else
        {//Just 1 instance allowed
            Destroy(this.gameObject);
            return;
        }

        musicManager = GetComponent<MusicManager>();
    }

    // Use this for initialization
    void Start()
    {
        // Every category starts enabled on each launch; these flags are not loaded from
        // PlayerPrefs.
        c_drunk = c_crazy = c_hit = c_erotic = true;
        gamesNumber = 0;
        playerList = new List<string>();

        //Load base data
        for (int i = 0; PlayerPrefs.GetString("Player" + i) != string.Empty && i < 8; i++)
        {
            playerList.Add(PlayerPrefs.GetString("Player" + i));
            // After the loop playerNumber equals the count read. Example: Player0 and Player1
            // stored, Player2 empty gives two entries and playerNumber 2. At most eight names are
            // read, and with none saved playerNumber keeps its previous value.
            playerNumber = i + 1;
        }

        //Looad interstitial
        SetUpInterstitial();

        // Called before the first scene load so the player list, flags and counter outlive the
        // scene change.
        DontDestroyOnLoad(this);

        //Load scenes - First language
        if (PlayerPrefs.GetInt("LanguageSelected") == 0)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a first run also lands on
            // language selection.
            SceneManager.LoadScene("01_LanguageSelection");
        }
        else
        {
            languageSelected = PlayerPrefs.GetInt("LanguageSelected");
            SceneManager.LoadScene("02_PlayerSelection");
        }
    }

    /// <summary>
    /// Prepares the interstitial up front so Showinterstitial has an ad loaded when RetoManager
    /// asks for it.
    /// </summary>
    private void SetUpInterstitial()
    {
        string[] testDevices = { "YOUR_TEST_DEVICE_ID" };
        EasyGoogleMobileAds.GetInterstitialManager().SetTestDevices(true, testDevices);

        EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial(
               "YOUR_AD_UNIT_ID"	//AD UnitID
        );
    }

    public void Showinterstitial()
    {
        EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
    }

    /// <summary>
    /// Maps each screen to its scene name; the strings must match scenes in the build, and
    /// CrazyColours, ThrowBalls and ReactionSpeed load scenes whose names differ from the enum
    /// names.
    /// </summary>
    public void LoadScene(Scenes _scene)
    {
        switch (_scene)
        {
            case Scenes.LanguageSelection:
                SceneManager.LoadScene("01_LanguageSelection");
                break;
            case Scenes.PlayerSelection:
                SceneManager.LoadScene("02_PlayerSelection");
                break;
            case Scenes.CategorySelection:
                SceneManager.LoadScene("03_CategorySelection");
                break;
            case Scenes.GameSelection:
                SceneManager.LoadScene("04_GameSelection");
                break;
            case Scenes.Reto:
                SceneManager.LoadScene("05_Reto");
                break;
            case Scenes.CrazyColours:
                SceneManager.LoadScene("ColoresLocos");
                break;
            case Scenes.Dodge:
                SceneManager.LoadScene("Dodge");
                break;
            case Scenes.FastClicks:
                SceneManager.LoadScene("FastClicks");
                break;
            case Scenes.Pong:
                SceneManager.LoadScene("Pong");
                break;
            case Scenes.ThrowBalls:
                SceneManager.LoadScene("TirarPelotas");
                break;
            case Scenes.ReactionSpeed:
                SceneManager.LoadScene("VelocidadDeReacción");
                break;
            case Scenes.GuitarHero:
                SceneManager.LoadScene("GuitarHero");
                break;
        }
    }
}
