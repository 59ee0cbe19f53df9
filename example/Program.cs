// The example's one scripted round, with the player names as its arguments: from the first launch
// through the menus to a round of Fast Clicks and the loser's challenge.
using System;
using UnityEngine;
using UnityEngine.UI;

Game.Boot();
Game.Until(() => Engine.loadedScene == "01_LanguageSelection");
Game.Find<LanguageSelection>().LanguageSelected(1);
Game.Until(() => Engine.loadedScene == "02_PlayerSelection");

// Each name is typed into its entry's field; editing ends with SaveNames.
PlayerSelectionFunctions players = Game.Find<PlayerSelectionFunctions>();
for (int i = 0; i < args.Length && i < players.playerButtons.Length; i++)
{
    if (i >= Main.instance.playerNumber)
    {
        players.AddPlayer();
    }
    InputField field = players.playerButtons[i].transform.Find("InputField").GetComponent<InputField>();
    field.text = args[i];
    field.GetComponent<SaveNames>().SaveName();
}
players.Continue();
Game.Frame();
if (Engine.loadedScene == "02_PlayerSelection")
{
    Console.WriteLine("Continue stays on player selection: every player needs a name, and every minigame two players.");
    return;
}
Console.WriteLine("Players: " + string.Join(", ", Main.instance.playerList));

Game.Find<CategorySelectionManager>().Continue();
Game.Frame();
Game.Find<GameSlectionManager>().L_FastClicks();
Game.Frame();

FastClicksManager fastClicks = Game.Find<FastClicksManager>();
Game.Until(() => fastClicks.state == 1);
Game.Frame(true);
Game.Until(() => fastClicks.state == 3);
// Player one taps every frame for half a second, player two every third frame.
for (int i = 0; i < 30; i++)
{
    fastClicks.PuntoJugadorUno();
    if (i % 3 == 0)
    {
        fastClicks.PuntosJugadorDos();
    }
    Game.Frame();
}
Game.Until(() => fastClicks.state == 5 || fastClicks.state == 6);
Console.WriteLine("Fast Clicks: " + fastClicks.playerOne + " " + fastClicks.puntos1 + " - " + fastClicks.puntos2 + " " + fastClicks.playerTwo);
Console.WriteLine("Winner: " + Main.instance.winnerName + ", loser: " + Main.instance.looserName);
Game.Until(() => Engine.loadedScene == "05_Reto");
Console.WriteLine("Challenge: " + Game.Find<RetoManager>().texto.text);

Game.Find<RetoManager>().LoadNextScene();
Game.Frame();
