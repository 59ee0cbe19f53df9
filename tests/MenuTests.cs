/*
 * Drives the menu scenes by calling their button handlers directly, as a tap would. Each test
 * starts from cleared PlayerPrefs through Game.Boot or Play.Launch. A Game.Frame follows each
 * scene change, because a load only takes effect at the start of the next frame. The tests cover
 * the language choice and the player list kept in both Main and PlayerPrefs. They also cover the
 * options panel, category toggles, game selection with its random and Escape paths, the challenge
 * text with its interstitial cadence, and the outside-link, ad and quit buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ChoosingALanguageStoresItAndOpensPlayerSelection()
    {
        PlayerPrefs.DeleteAll();
        Game.Boot();
        Game.Until(() => Engine.loadedScene == "01_LanguageSelection");
        // Choosing index 0 stores LanguageSelected as 1, and the next scene's title comes out in
        // Spanish.
        Game.Find<LanguageSelection>().LanguageSelected(0);
        Game.Frame();
        Assert.Equal("02_PlayerSelection", Engine.loadedScene);
        Assert.Equal(1, PlayerPrefs.GetInt("LanguageSelected"));
        Assert.Equal("Selección de\nJugadores", GameObject.Find("Title").GetComponent<Text>().text);
    }

    [Fact]
    public void PlayerSelectionAddsNamesRemovesAndContinuesOnlyWithEveryNameGiven()
    {
        // With no saved names, the list starts as two empty entries and only the first two player
        // buttons are active.
        Play.Launch();
        PlayerSelectionFunctions players = Game.Find<PlayerSelectionFunctions>();
        Assert.Equal(new[] { "", "" }, Main.instance.playerList);
        Assert.True(players.playerButtons[1].activeSelf);
        Assert.False(players.playerButtons[2].activeSelf);

        Name(players, 0, "Ana");
        Name(players, 1, "Luis");
        // A third player shows the third button and moves the AddPlayer button to 110 units below
        // it.
        players.AddPlayer();
        Game.Frame();
        Assert.True(players.playerButtons[2].activeSelf);
        Assert.Equal(players.playerButtons[2].transform.localPosition.y - 110, GameObject.Find("AddPlayer").transform.localPosition.y);
        // The third name is still empty, so Continue is refused and the scene stays on player
        // selection.
        players.Continue();
        Game.Frame();
        Assert.Equal("02_PlayerSelection", Engine.loadedScene);

        // Saving a name writes it both to PlayerPrefs under PlayerN and to the matching entry of
        // Main's list.
        Name(players, 2, "Marta");
        Assert.Equal("Marta", PlayerPrefs.GetString("Player2"));
        Assert.Equal(new[] { "Ana", "Luis", "Marta" }, Main.instance.playerList);
        // Removing stops at two players: the second call changes nothing, while the first clears
        // the third saved name and hides its button.
        players.RemovePlayer();
        players.RemovePlayer();
        Assert.Equal(2, Main.instance.playerNumber);
        Assert.Equal("", PlayerPrefs.GetString("Player2"));
        Assert.False(players.playerButtons[2].activeSelf);
        // Ten adds starting from two stop at eight players, and the third field shows again empty
        // because the removal cleared it.
        for (int i = 0; i < 10; i++)
        {
            players.AddPlayer();
        }
        Assert.Equal(8, Main.instance.playerNumber);
        Assert.Equal("", players.playerButtons[2].transform.Find("InputField").GetComponent<InputField>().text);
        // Once only the two named players are left, Continue is accepted and category selection
        // opens.
        while (Main.instance.playerNumber > 2)
        {
            players.RemovePlayer();
        }
        players.Continue();
        Game.Frame();
        Assert.Equal("03_CategorySelection", Engine.loadedScene);
    }

    /// <summary>
    /// Types _name into the InputField under player button _index and calls its SaveNames handler,
    /// since setting the text alone triggers nothing here.
    /// </summary>
    static void Name(PlayerSelectionFunctions _players, int _index, string _name)
    {
        InputField field = _players.playerButtons[_index].transform.Find("InputField").GetComponent<InputField>();
        field.text = _name;
        field.GetComponent<SaveNames>().SaveName();
    }

    [Fact]
    public void OptionsOpenAndClose_SetTheVolume_AndSwitchTheListedTexts()
    {
        // Launch stores language 2, so the option texts start in English.
        Play.Launch("Ana", "Luis");
        OptionsButton options = Game.Find<OptionsButton>();
        Assert.False(options.optionsPannel.gameObject.activeSelf);
        options.ShowHideOptions();
        Assert.True(options.optionsPannel.gameObject.activeSelf);
        Assert.Equal("Volume", GameObject.Find("Sound").GetComponent<Text>().text);

        SoundSlider slider = Game.Find<SoundSlider>();
        Assert.Equal(1, slider.soundSlider.value);
        // Setting the value fires no change handler, so SetVolume is called as the slider would;
        // it copies 0.25 onto the AudioSource of the Main object.
        slider.soundSlider.value = 0.25f;
        slider.SetVolume();
        Assert.Equal(0.25f, GameObject.Find("Main").GetComponent<AudioSource>().volume);

        // Reload(0) switches the listed texts to Spanish and stores LanguageSelected as 1, the
        // same index-plus-one mapping as the language scene.
        Game.Find<TextReloader>().Reload(0);
        Assert.Equal("Sonido", GameObject.Find("Sound").GetComponent<Text>().text);
        Assert.Equal("Selección de\nJugadores", GameObject.Find("Title").GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("LanguageSelected"));
        options.ShowHideOptions();
        Assert.False(options.optionsPannel.gameObject.activeSelf);
    }

    [Fact]
    public void CategoriesToggle_WarnWithNoneChosen_AndGoBack()
    {
        CategorySelectionManager categories = Play.Open<CategorySelectionManager>("03_CategorySelection");
        // The categories start chosen, so one call each turns drunk, erotic and hit off; crazy is
        // still on, so the warning text stays hidden.
        categories.A_Drunk();
        categories.A_Erotic();
        categories.A_Hit();
        Game.Frame();
        Assert.False(Main.instance.c_drunk || Main.instance.c_erotic || Main.instance.c_hit);
        Assert.False(categories.t_drunk.activeSelf || categories.t_erotic.activeSelf || categories.t_hit.activeSelf);
        Assert.False(categories.text.activeSelf);

        // With crazy off too, no category is left: the warning shows and Continue does not leave
        // the scene.
        categories.A_Crazy();
        Game.Frame();
        Assert.False(Main.instance.c_crazy);
        Assert.True(categories.text.activeSelf);
        categories.Continue();
        Game.Frame();
        Assert.Equal("03_CategorySelection", Engine.loadedScene);

        // Turning one category back on hides the warning again.
        categories.A_Hit();
        Game.Frame();
        Assert.True(Main.instance.c_hit && categories.t_hit.activeSelf);
        Assert.False(categories.text.activeSelf);
        categories.Back();
        Game.Frame();
        Assert.Equal("02_PlayerSelection", Engine.loadedScene);
    }

    [Fact]
    public void EachGameButtonOpensItsScene_RandomOpensOneOfThem_EscapeGoesBack()
    {
        Play.Open<GameSlectionManager>("04_GameSelection");
        // Each key is the scene that its button handler must open.
        Dictionary<string, Action<GameSlectionManager>> buttons = new Dictionary<string, Action<GameSlectionManager>>
        {
            { "FastClicks", g => g.L_FastClicks() },
            { "TirarPelotas", g => g.L_ThrowBalls() },
            { "VelocidadDeReacción", g => g.L_SpeedReaction() },
            { "ColoresLocos", g => g.L_CrazyColors() },
            { "Pong", g => g.L_Pong() },
            { "Dodge", g => g.L_Dodge() },
            { "GuitarHero", g => g.L_GuitarHero() },
        };
        foreach (KeyValuePair<string, Action<GameSlectionManager>> button in buttons)
        {
            // Each round first reloads game selection and runs a frame to apply it; the second
            // frame applies the scene the handler asked for.
            SceneManager.LoadScene("04_GameSelection");
            Game.Frame();
            button.Value(Game.Find<GameSlectionManager>());
            Game.Frame();
            Assert.Equal(button.Key, Engine.loadedScene);
        }
        // Ten random picks must each land on one of the seven listed scenes; this does not check
        // that every scene gets chosen.
        for (int i = 0; i < 10; i++)
        {
            SceneManager.LoadScene("04_GameSelection");
            Game.Frame();
            Game.Find<GameSlectionManager>().L_RandomGame();
            Game.Frame();
            Assert.Contains(Engine.loadedScene, buttons.Keys);
        }

        SceneManager.LoadScene("04_GameSelection");
        Game.Frame();
        // The Escape key is fed for this frame, and the following frame applies the resulting load
        // of category selection.
        Game.Frame(false, null, KeyCode.Escape);
        Game.Frame();
        Assert.Equal("03_CategorySelection", Engine.loadedScene);
    }

    [Fact]
    public void TheChallengeComesFromTheChosenCategory_NamesBothPlayers_AndTheInterstitialShowsEveryFourth()
    {
        Play.Launch("Ana", "Luis");
        // With drunk, erotic and hit off, each challenge must end with one of the endings in the
        // pattern below.
        Main.instance.c_drunk = Main.instance.c_erotic = Main.instance.c_hit = false;
        Main.instance.winnerName = "Ana";
        Main.instance.looserName = "Luis";
        List<int> interstitials = new List<int>();
        for (int screen = 1; screen <= 8; screen++)
        {
            SceneManager.LoadScene("05_Reto");
            Game.Frame();
            string challenge = Game.Find<RetoManager>().texto.text;
            // The loser's name opens the challenge inside one colour tag, and the winner's name
            // appears inside another.
            Assert.StartsWith("<color=#ff3333>Luis</color>, ", challenge);
            Assert.Contains("<color=#00ffffff>Ana</color>", challenge);
            Assert.Matches("(ex girlfriend|social networks|tells you to say|slap)\\.$", challenge);

            // The interstitial count is read before LoadNextScene, so a rise after it marks the
            // screen that showed an ad.
            int shown = EasyGoogleMobileAds.GetInterstitialManager().shown;
            Game.Find<RetoManager>().LoadNextScene();
            Game.Frame();
            Assert.Equal("04_GameSelection", Engine.loadedScene);
            if (EasyGoogleMobileAds.GetInterstitialManager().shown > shown)
            {
                interstitials.Add(screen);
            }
        }
        // Over eight challenge screens an ad shows after the third and the seventh, every fourth
        // starting at the third.
        Assert.Equal(new[] { 3, 7 }, interstitials);
    }

    [Fact]
    public void MenuButtonsOpenInstagram_TheMainMenu_Quit_AndTheRewardedVideo()
    {
        Play.Launch("Ana", "Luis");
        // Each button is checked through what the host records: the one link opened in the
        // Instagram app, the rewarded placement shown, and one quit request.
        Game.Find<OpenInstagram>().OpenInsta();
        Assert.Equal(new[] { "instagram://user?username=pelnorel" }, Application.openedUrls);
        Game.Find<PlayVideoReward>().PlayRewardedVideo();
        Assert.Equal(new[] { "rewardedVideo" }, Advertisement.shown);
        Game.Find<ButtonsFunctions>().AplicationQuit();
        Assert.Equal(1, Application.quitRequests);

        // LoadMainMenu, called from the challenge scene, leads to player selection.
        SceneManager.LoadScene("05_Reto");
        Game.Frame();
        Game.Find<ButtonsFunctions>().LoadMainMenu();
        Game.Frame();
        Assert.Equal("02_PlayerSelection", Engine.loadedScene);
    }
}
