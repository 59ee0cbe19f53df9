/*
 * Plays each minigame by calling its handlers and feeding touches, pointer events and key frames.
 * Play.Open boots with two saved names and opens the scene. Play.Start waits for the manager's
 * state 1, taps, and runs frames until the state given (3 by default). Each test then checks the
 * scores and the result: Main's winnerName and looserName once the challenge scene opens, or, on a
 * tie, a return to game selection with no winner recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MinigameTests
{
    [Fact]
    public void FastClicks_MoreTapsWin_AndTheNamesReachTheChallenge()
    {
        // Inside the play phase, player one scores five points and player two three.
        FastClicksManager game = Play.Open<FastClicksManager>("FastClicks");
        Play.Start(() => game.state);
        for (int i = 0; i < 5; i++)
        {
            game.PuntoJugadorUno();
            if (i < 3)
            {
                game.PuntosJugadorDos();
            }
            Game.Touch(new Vector2(100, 100), TouchPhase.Began);
        }
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(5, game.puntos1);
        Assert.Equal(3, game.puntos2);
        // The higher score makes playerOne the winner, and the challenge text then opens with the
        // loser's name.
        Assert.Equal(game.playerOne, Main.instance.winnerName);
        Assert.Equal(game.playerTwo, Main.instance.looserName);
        Assert.StartsWith("<color=#ff3333>" + game.playerTwo + "</color>", Game.Find<RetoManager>().texto.text);
    }

    [Fact]
    public void FastClicks_TapsOutsideThePlayPhaseDontCount_AndATieGoesBackWithoutAWinner()
    {
        FastClicksManager game = Play.Open<FastClicksManager>("FastClicks");
        // This point comes before the start and the later one after state 6, so neither counts;
        // only the one point each scored in play remains, a tie.
        game.PuntoJugadorUno();
        Play.Start(() => game.state);
        game.PuntoJugadorUno();
        game.PuntosJugadorDos();
        Game.Until(() => game.state == 6);
        game.PuntoJugadorUno();
        Assert.Equal(1, game.puntos1);
        Assert.Equal(1, game.puntos2);
        // A tie shows the empate object and returns to game selection with winnerName left null.
        Assert.True(game.empate.activeSelf);
        Game.Until(() => Engine.loadedScene == "04_GameSelection");
        Assert.Null(Main.instance.winnerName);
    }

    [Fact]
    public void ThrowTheBalls_TheSideWithMoreBallsLoses_AndBallsTakeTheirSidesColour()
    {
        TirarPelotasManager game = Play.Open<TirarPelotasManager>("TirarPelotas");
        Play.Start(() => game.state);
        MoveAndThrow tapped = game.pelotas[0].GetComponent<MoveAndThrow>();
        // A press and release with no drag does not move the ball: it stays put though the pointer
        // has moved 40 units.
        PointerEventData tap = new PointerEventData { position = tapped.transform.position };
        tapped.OnPointerDown(tap);
        tapped.OnPointerUp(tap);
        tap.position = tap.position + new Vector2(40, 0);
        Game.Frame();
        Assert.NotEqual(tap.position, (Vector2)tapped.transform.position);
        // Each ball in the lower half is dragged upward 100 units a frame for ten frames, then
        // released with zero delta after a still frame.
        foreach (GameObject ball in game.pelotas.Where(b => b.transform.position.y < Screen.height / 2))
        {
            MoveAndThrow thrower = ball.GetComponent<MoveAndThrow>();
            PointerEventData pointer = new PointerEventData { position = ball.transform.position };
            thrower.OnPointerDown(pointer);
            thrower.OnBeginDrag(pointer);
            for (int i = 0; i < 10; i++)
            {
                pointer.delta = new Vector2(0, 100);
                pointer.position = pointer.position + pointer.delta;
                thrower.OnDrag(pointer);
                Game.Frame();
            }
            pointer.delta = Vector2.zero;
            Game.Frame();
            thrower.OnEndDrag(pointer);
        }
        // At state 5 all six balls lie on side two and every ball is red; the side holding more
        // balls loses, so playerOne wins.
        Game.Until(() => game.state == 5);
        Assert.Equal(0, game.pelotasEnCampo1);
        Assert.Equal(6, game.pelotasEnCampo2);
        Assert.All(game.pelotas, b => Assert.Equal(Color.red, b.GetComponent<Image>().color));
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerOne, Main.instance.winnerName);
        Assert.Equal(game.playerTwo, Main.instance.looserName);
    }

    [Fact]
    public void ThrowTheBalls_ATieGoesBackToGameSelection()
    {
        TirarPelotasManager game = Play.Open<TirarPelotasManager>("TirarPelotas");
        Play.Start(() => game.state);
        // Before any throw the first ball is blue; with no throws, three balls stay on side one
        // and the round ends in a tie.
        Assert.Equal(new Color(0, 0, 1), game.pelotas[0].GetComponent<Image>().color);
        Game.Until(() => Engine.loadedScene == "04_GameSelection");
        Assert.Equal(3, game.pelotasEnCampo1);
        Assert.Null(Main.instance.winnerName);
    }

    [Fact]
    public void ReactionSpeed_TheFirstTapAfterTheSignalWins()
    {
        VelocidadReaccionManager game = Play.Open<VelocidadReaccionManager>("VelocidadDeReacción");
        Play.Start(() => game.state);
        Game.Until(() => game.clickNow.activeSelf);
        // Player two taps first after the signal and wins, though player one taps in the same
        // frame.
        game.ClickToWinP2();
        game.ClickToWinP1();
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerTwo, Main.instance.winnerName);
        Assert.Equal(game.playerOne, Main.instance.looserName);
    }

    [Fact]
    public void ReactionSpeed_ATapBeforeTheSignalLosesAtOnce()
    {
        VelocidadReaccionManager game = Play.Open<VelocidadReaccionManager>("VelocidadDeReacción");
        Play.Start(() => game.state);
        // A tap before clickNow appears ends the round at once: state 5, player two's win banner
        // shown and the signal hidden.
        game.ClickToWinP1();
        Game.Frame();
        Assert.Equal(5, game.state);
        Assert.True(game.ganador2.activeSelf);
        Assert.False(game.clickNow.activeSelf);
        Assert.Equal(game.playerTwo, Main.instance.winnerName);
    }

    [Fact]
    public void CrazyColours_ATapOnTheRightLabelWins()
    {
        ColoresLocosManager game = Play.Open<ColoresLocosManager>("ColoresLocos");
        // This game's play phase is state 4 rather than the default 3.
        Play.Start(() => game.state, 4);
        // The word's index in this list picks its colour from game.color; respuestaVerdad is true
        // exactly when the word is drawn in that colour.
        int word = Array.IndexOf(new[] { "Rojo", "Verde", "Azul", "Amarillo", "Negro", "Blanco" }, game.palabra1.text);
        Assert.Equal(game.respuestaVerdad, game.palabra1.color.Equals(game.color[word]));

        // Player two taps the label that matches the truth and wins.
        Tap(game, game.respuestaVerdad ? "Correct" : "False", game.b21, game.b22, b => b.ButtonP2());
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerTwo, Main.instance.winnerName);
    }

    [Fact]
    public void CrazyColours_ATapOnTheWrongLabelGivesTheOtherPlayerTheWin()
    {
        ColoresLocosManager game = Play.Open<ColoresLocosManager>("ColoresLocos");
        Play.Start(() => game.state, 4);
        // Player one taps the label that contradicts the truth, so the win goes to player two.
        Tap(game, game.respuestaVerdad ? "False" : "Correct", game.b11, game.b12, b => b.ButtonP1());
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerTwo, Main.instance.winnerName);
        Assert.Equal(game.playerOne, Main.instance.looserName);
    }

    /// <summary>
    /// Taps whichever of the player's two buttons reads _label, as the event system would.
    /// </summary>
    static void Tap(ColoresLocosManager _game, string _label, GameObject _first, GameObject _second, Action<CLButtonColor> _handler)
    {
        // Selects whichever of the two buttons has a child text equal to _label, then runs
        // _handler with that button as the current selection.
        EventSystem.current.currentSelectedGameObject = _first.GetComponentInChildren<Text>().text == _label ? _first : _second;
        Assert.Equal(_label, EventSystem.current.currentSelectedGameObject.GetComponentInChildren<Text>().text);
        _handler(Game.Find<CLButtonColor>());
    }

    [Fact]
    public void Pong_APaddleSendsTheBallBackFaster_AndTheBottomMakesPlayerTwoWin()
    {
        PongManager game = Play.Open<PongManager>("Pong");
        BallMovementPong ball = GameObject.Find("Ball").GetComponent<BallMovementPong>();
        Play.Start(() => game.state);
        float y = ball.transform.position.y;
        Game.Frame();
        // Right after the start the ball moves upward.
        Assert.True(ball.transform.position.y > y);

        // A return off the upper paddle brings the speed above 100, to exactly 107.5, and fires
        // player two's Hit trigger; the ball then moves down.
        Game.Until(() => ball.speed > 100);
        Assert.Equal(107.5f, ball.speed);
        Assert.Contains("Hit", GameObject.Find("Player2").GetComponent<Animator>().triggers);
        y = ball.transform.position.y;
        Game.Frame();
        Assert.True(ball.transform.position.y < y);

        // Player one's paddle is moved to x 95, so the ball can reach the bottom and player two
        // wins.
        Play.Drag(GameObject.Find("Player1").transform, 95);
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerTwo, Main.instance.winnerName);
        Assert.Equal(game.playerOne, Main.instance.looserName);
    }

    [Fact]
    public void Pong_TheTopMakesPlayerOneWin()
    {
        PongManager game = Play.Open<PongManager>("Pong");
        Play.Start(() => game.state);
        // Moving the upper paddle to x 95 lets the ball out at the top, which gives player one the
        // win.
        Play.Drag(GameObject.Find("Player2").transform, 95);
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerOne, Main.instance.winnerName);
    }

    [Fact]
    public void Dodge_ObstaclesComeInPairs_AndTheOneHitLoses()
    {
        DodgeManager game = Play.Open<DodgeManager>("Dodge");
        // Here the test stops at state 2 so player two can move to x 65 before the obstacles
        // arrive.
        Play.Start(() => game.state, 2);
        Play.Drag(GameObject.Find("Player2").transform, 65);
        Game.Until(() => GameObject.FindGameObjectsWithTag("Obstacle").Length == 2);
        Game.Frame();
        GameObject[] pair = GameObject.FindGameObjectsWithTag("Obstacle");
        Assert.Equal(pair[0].transform.position.x, pair[1].transform.position.x);
        // A negative product means the two obstacles sit on opposite sides of zero in y, one for
        // each player, at the same x.
        Assert.True(pair[0].transform.position.y * pair[1].transform.position.y < 0);

        Game.Until(() => Engine.loadedScene == "05_Reto");
        // Player one, never moved, is the one hit and loses.
        Assert.Equal(game.playerTwoNameText.text, Main.instance.winnerName);
        Assert.Equal(game.playerOneNameText.text, Main.instance.looserName);
    }

    [Fact]
    public void Dodge_BothPlayersHitTogetherAndTheRoundGoesOn()
    {
        // The fixed seed makes the obstacle sequence repeat from run to run.
        UnityEngine.Random.InitState(1);
        DodgeManager game = Play.Open<DodgeManager>("Dodge");
        Play.Start(() => game.state);
        Transform playerOne = GameObject.Find("Player1").transform;
        bool hit = false;
        for (int i = 0; i < 600; i++)
        {
            Game.Frame();
            // Over 600 frames an obstacle comes within 9 units of player one on both axes.
            hit |= GameObject.FindGameObjectsWithTag("Obstacle").Any(o => Mathf.Abs(o.transform.position.x - playerOne.position.x) < 9 && Mathf.Abs(o.transform.position.y - playerOne.position.y) < 9);
        }
        Assert.True(hit);
        // Neither player moved, so the pair reaches both alike, and state 3 afterwards shows the
        // round went on.
        Assert.Equal(3, game.state);
    }

    [Fact]
    public void Piano_NotesComeInTheSameLaneForBoth_AndHittingThemWins()
    {
        GuitarHeroManager game = Play.Open<GuitarHeroManager>("GuitarHero");
        // The first four buttons are taken as player one's lanes and the next four as player
        // two's, so lane pairs with lane + 4.
        GHButtonsBehavior[] buttons = UnityEngine.Object.FindObjectsOfType<GHButtonsBehavior>();
        Play.Start(() => game.state);
        int hits = 0;
        // Each frame in state 3, every lane with a note on player one's button gets a tap, and
        // player two's matching button must hold a note too; player two never taps.
        while (game.state == 3)
        {
            List<Touch> taps = new List<Touch>();
            for (int lane = 0; lane < 4; lane++)
            {
                if (buttons[lane].obstacle != null)
                {
                    Assert.NotNull(buttons[lane + 4].obstacle);
                    taps.Add(new Touch(TouchPhase.Began, buttons[lane].transform.position));
                    hits++;
                }
            }
            Game.Frame(false, taps.ToArray());
        }
        Assert.True(hits > 10);
        // Each hit is worth 1000, so player one's text is 1000 times the hits, while player two,
        // missing every note, ends negative.
        Assert.Equal((1000 * hits).ToString(), game.puntosJugadorUno.text);
        Assert.StartsWith("-", game.puntosJugadorDos.text);
        Game.Until(() => Engine.loadedScene == "05_Reto");
        Assert.Equal(game.playerOneNameText.text, Main.instance.winnerName);
    }

    [Fact]
    public void Piano_AnEmptyTapAndAMissedNoteCost300_AndATieGoesBack()
    {
        GuitarHeroManager game = Play.Open<GuitarHeroManager>("GuitarHero");
        GHButtonsBehavior[] buttons = UnityEngine.Object.FindObjectsOfType<GHButtonsBehavior>();
        Play.Start(() => game.state);
        // One tap on an empty button for each side costs 300 each.
        Game.Frame(false, new[] { new Touch(TouchPhase.Began, buttons[0].transform.position), new Touch(TouchPhase.Began, buttons[7].transform.position) });
        Assert.Equal("-300", game.puntosJugadorUno.text);
        Assert.Equal("-300", game.puntosJugadorDos.text);
        // A note that passes player one untapped takes another 300.
        Game.Until(() => game.puntosJugadorUno.text != "-300");
        Assert.Equal("-600", game.puntosJugadorUno.text);
        Game.Until(() => Engine.loadedScene == "04_GameSelection");
        // With no further taps both scores end equal, a tie that returns to game selection with no
        // winner recorded.
        Assert.Equal(game.puntosJugadorUno.text, game.puntosJugadorDos.text);
        Assert.Null(Main.instance.winnerName);
    }
}
