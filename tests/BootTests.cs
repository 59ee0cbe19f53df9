/*
 * Checks how the game starts. With PlayerPrefs cleared, the first scene to open asks for a
 * language. Once a language flag and the names Player0 to Player2 are saved, the game opens player
 * selection and Main holds those names, their count and the language. A second test checks that a
 * label has its text as soon as its TextLoader is added, and that a second Main created later
 * leaves the first music manager in place.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BootTests
{
    [Fact]
    public void FirstLaunchAsksForTheLanguage_LaterOnesOpenPlayerSelectionWithTheSavedNames()
    {
        PlayerPrefs.DeleteAll();
        Game.Boot();
        Game.Frame();
        Game.Frame();
        Assert.Equal("01_LanguageSelection", Engine.loadedScene);

        PlayerPrefs.SetInt("LanguageSelected", 1);
        PlayerPrefs.SetString("Player0", "Ana");
        PlayerPrefs.SetString("Player1", "Luis");
        PlayerPrefs.SetString("Player2", "Marta");
        Game.Boot();
        Game.Frame();
        Game.Frame();
        Assert.Equal("02_PlayerSelection", Engine.loadedScene);
        Assert.Equal(new[] { "Ana", "Luis", "Marta" }, Main.instance.playerList);
        Assert.Equal(3, Main.instance.playerNumber);
        Assert.Equal(1, Main.instance.languageSelected);
    }

    [Fact]
    public void ALabelShownBeforeTheFirstFrameGetsItsText_AndASecondMainLeavesTheMusicToTheFirst()
    {
        PlayerPrefs.DeleteAll();
        Game.Boot();
        GameObject label = new GameObject("Label");
        label.AddComponent<Text>();
        label.AddComponent<TextLoader>();
        // No frame has run since the components were added, so TextLoader sets the text at once;
        // with nothing saved it comes out in English.
        Assert.Equal("Player\nSelection", label.GetComponent<Text>().text);

        MusicManager music = Main.musicManager;
        GameObject copy = new GameObject("Main");
        copy.AddComponent<AudioSource>();
        copy.AddComponent<MusicManager>();
        copy.AddComponent<Main>();
        Game.Frame();
        Assert.Same(music, Main.musicManager);
    }
}
