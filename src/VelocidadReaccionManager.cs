/*
 * Runs a reaction duel as a state machine in Update. It shows an intro, waits for a tap, counts
 * down, then runs a hidden random wait. After that comes a race to press once the prompt appears,
 * then the result and the challenge scene. ClickToWinP1 and ClickToWinP2 are the players' press
 * handlers. They only set flags, depending on the current state, and Update reads those flags on
 * its next run. A press during the hidden wait counts as cheating and hands the win to the other
 * player. Transitions go through nextState, which is copied into state at the end of Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VelocidadReaccionManager : MonoBehaviour
{
    public Main main;
    public string playerOne;
    public string playerTwo;
    public int state, nextState;
    public Text playerOneNameText;
    public Text playerTwoNameText;
    public Text temporizador;

    public Animator animPOneName, animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;
    public GameObject ganador1, ganador2, empate, clickNow;
    public float timer;

    /// <summary>
    /// The ganador flags mark who pressed first after the prompt, and the trampos flags mark an
    /// early press during the wait. All four start false.
    /// </summary>
    public bool ganadorJugador1,ganadorJugador2, tramposoJugador1, tramposoJugador2;

    void Start()
    {
		ganadorJugador1 = ganadorJugador2 = tramposoJugador1 = tramposoJugador2 = false;
        timer = 0f;
        ganador1.SetActive(false);
        ganador2.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);
        clickNow.SetActive(false);

        playerOneNameText = GameObject.Find("J1Name").GetComponent<Text>();
        playerTwoNameText = GameObject.Find("J2Name").GetComponent<Text>();

        animPOneName = GameObject.Find("J1Name").GetComponent<Animator>();
        animPTwoName = GameObject.Find("J2Name").GetComponent<Animator>();

        state = nextState = 0;

        main = GameObject.Find("Main").GetComponent<Main>();
        // The pair is drawn the same way: indices run from 0 to playerNumber - 1 and are redrawn
        // until they differ, which needs at least two players.
        int p1 = Random.Range(0, main.playerNumber);
        int p2;
        do
        {
            p2 = Random.Range(0, main.playerNumber);
        }
        while (p1 == p2);

        playerOne = main.playerList[p1];
        playerTwo = main.playerList[p2];
        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;
    }

    void Update()
    {
        switch (state)
        {
            // Milisegundos que el jugador ve la pantalla completa
            case 0:
                timer += Time.deltaTime;
                if (timer > 1f)
                {
                    instrucciones.SetActive(true);
                }

                if (timer > 3f)
                {
                    nextState = 1;
                }
                break;

            //Nombre de los jugadores en pantalla
            case 1:
                clickToStart.SetActive(true);
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);
                        nextState = 2;
                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);
                        // Touch sets a 3-second countdown and mouse sets 4. When a touch also
                        // counts as a mouse press in the same frame, the mouse branch runs last
                        // and 4 stands.
                        timer = 3f;
                    }
                }

                if (Input.GetMouseButtonDown(0))
                {
                    clickToStart.SetActive(false);
                    instrucciones.SetActive(false);
                    nextState = 2;
                    animPOneName.SetBool("GetOut", true);
                    animPTwoName.SetBool("GetOut", true);
                    timer = 4f;
                }
                break;

            // Temporizador inicial
            case 2:
                temporizador.gameObject.SetActive(true);
                timer -= Time.deltaTime;
                temporizador.text = timer.ToString("0");
                if (timer < 0.1f)
                {
                    // The hidden wait lasts a random time between 2 and 7 seconds, for example
                    // 4.3, and no prompt shows during it.
                    timer = Random.Range(2f, 7f);
                    temporizador.gameObject.SetActive(false);
                    nextState = 3;
                }
                break;

                // Tiempo para determinar si se adelantan
            case 3:
                timer -= Time.deltaTime;
                // Player one's early press is checked first, so if both players pressed early,
                // player two wins.
                if (tramposoJugador1) {
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                    ganador2.SetActive(true);
                    nextState = 5;
                    timer = 3f;
                } else if (tramposoJugador2) {
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                    ganador1.SetActive(true);
                    nextState = 5;
                    timer = 3f;
                }
                // After a cheat the timer is reset to 3, which keeps this check from also sending
                // the game to state 4.
                if (timer < 0.1f)
                {
                    timer = 0;
                    nextState = 4;
                }
                break;

                // Timepo en segundos para evitar perdidas
            case 4:
                clickNow.SetActive(true);
                // Only one of the two flags can be set, because each press handler refuses once
                // the other player has won.
                if (ganadorJugador1)
                {
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                    ganador1.SetActive(true);
                    nextState = 5;
                    timer = 3f;
                }

                if (ganadorJugador2)
                {
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                    ganador2.SetActive(true);
                    nextState = 5;
                    timer = 3f;
                }

                break;

            // Resultados en pantalla
            case 5:
                // clickNow is hidden again on every frame of this state.
                clickNow.SetActive(false); 
                if (timer < 0f)
                {
					SceneManager.LoadScene("05_Reto");   
                }
                timer -= Time.deltaTime;
                break;
            default:
				// Any state outside 0 to 5 sends the game back to game selection.
				Main.instance.LoadScene(Main.Scenes.GameSelection);
                break;
        }
        state = nextState;
    }

    public void ClickToWinP1()
    {
        // A press in state 4 wins only if the other player has not already won. A press in state 3
        // marks cheating, and a press in any other state is ignored.
        if (state == 4) {
            if (!ganadorJugador2)
            {
                ganadorJugador1 = true;
            }
        }
        if (state == 3) {
            tramposoJugador1 = true;
        }
    }

    public void ClickToWinP2()
    {
        // Works the same as ClickToWinP1 with the players swapped.
        if (state == 4) {
            if (!ganadorJugador1) {
                ganadorJugador2 = true;
            }
        }
        if (state == 3) {
            tramposoJugador2 = true;
        }
    }
}
