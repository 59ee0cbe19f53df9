/*
 * Runs a two-player ball-throwing round as a state machine in Update. It shows an intro, waits for
 * a tap, counts down 4 seconds and runs 10 seconds of play. It then shows the result and loads the
 * challenge scene, or game selection on a tie. Each frame of play counts the balls tagged
 * "Pelotas" by height to score each side, and the last counts decide the result. Transitions set
 * nextState, which Update copies into state at its end. Two different random players come from
 * Main, and the winner and loser names go back to Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TirarPelotasManager : MonoBehaviour
{
    public Main main;
    public string playerOne;
    public string playerTwo;
    public int state, nextState;
    /// <summary>
    /// Filled once in Start, so only tagged balls that exist at that moment are counted.
    /// </summary>
    public GameObject[] pelotas;
    /// <summary>
    /// Both counts are reset to zero on every frame of state 3. pelotasEnCampo1 counts balls in the
    /// lower half and pelotasEnCampo2 counts the rest.
    /// </summary>
    public int pelotasEnCampo1, pelotasEnCampo2;

    public Text playerOneNameText;
    public Text playerTwoNameText;
    public Text temporizador, temporizador2;

    public Text puntosJ1;
    public Text puntosJ2;

    public Animator animPOneName, animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;
    public GameObject ganador1, ganador2,empate;

    public float timer;

    // Method that is called when the game begins
    void Start()
    {
        timer = 0f;
        ganador1.SetActive(false);
        ganador2.SetActive(false);
        empate.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);
        temporizador2.gameObject.SetActive(false);

        puntosJ1.gameObject.SetActive(false);
        puntosJ2.gameObject.SetActive(false);


        pelotas = GameObject.FindGameObjectsWithTag("Pelotas");
        playerOneNameText = GameObject.Find("J1Name").GetComponent<Text>();
        playerTwoNameText = GameObject.Find("J2Name").GetComponent<Text>();

        animPOneName = GameObject.Find("J1Name").GetComponent<Animator>();
        animPTwoName = GameObject.Find("J2Name").GetComponent<Animator>();

        state = nextState = 0;

        main = GameObject.Find("Main").GetComponent<Main>();
        // Indices run from 0 to playerNumber - 1. The loop redraws p2 until it differs from p1, so
        // at least two players are needed for it to end.
        int p1 = UnityEngine.Random.Range(0, main.playerNumber);
        int p2;
        do
        {
            p2 = UnityEngine.Random.Range(0, main.playerNumber);
        }
        while (p1 == p2);

        playerOne = main.playerList[p1];
        playerTwo = main.playerList[p2];
        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;
    }

    // Method that is called every frame
    void Update()
    {
        switch (state)
        {
          // Milisegundos que el jugador ve la pantalla completa
            case 0:
                timer += Time.deltaTime;
                if (timer > 1)
                {
                    instrucciones.SetActive(true);
                }

                if (timer > 3f)
                {
                    nextState = 1;
                }
                break;
            case 1:
                clickToStart.SetActive(true);
                if (Input.touchCount > 0) {
                    if (Input.GetTouch(0).phase == TouchPhase.Began) {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);
                        nextState = 2;
                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);
                        // Both the touch and the mouse branch set 4 seconds, so the countdown is
                        // the same whichever one fires.
                        timer = 4f;
                    }
                }

                if (Input.GetMouseButtonDown(0)) {
                    clickToStart.SetActive(false);
                    instrucciones.SetActive(false);
                    nextState = 2;
                    animPOneName.SetBool("GetOut", true);
                    animPTwoName.SetBool("GetOut", true);
                    timer = 4f;
                }
                break;

            case 2:
                temporizador.gameObject.SetActive(true);
                timer-= Time.deltaTime;
                temporizador.text = timer.ToString("0");
                if (timer < 0.1f)
                {
                    // The 10 seconds set here become the play time counted down in state 3.
                    timer = 10f;
                    temporizador.gameObject.SetActive(false);
                    nextState = 3;
                }
                break;
            case 3:
                pelotasEnCampo1 = 0;
                pelotasEnCampo2 = 0;

                temporizador2.gameObject.SetActive(true);
                puntosJ1.gameObject.SetActive(true);
                puntosJ2.gameObject.SetActive(true);
                for (int i = 0; i < pelotas.Length; i++) {
                    // A ball's world y is compared with half the screen height in pixels, using
                    // integer division, so 1080 gives 540. Balls below that count for side 1, and
                    // balls at or above it count for side 2.
                    if (pelotas[i].transform.position.y < Screen.height / 2) {
                        pelotasEnCampo1++;
                    } else
                    {
                        pelotasEnCampo2++;
                    }
                }
                puntosJ1.text = pelotasEnCampo1.ToString("0");
                puntosJ2.text = pelotasEnCampo2.ToString("0");

                // Scores are updated before the timer check, so state 4 judges the counts from the
                // last play frame.
                timer -=  Time.deltaTime;
                temporizador2.text = timer.ToString("0");
                if (timer < 0.1f)
                {
                    timer = 0f;
                    temporizador2.gameObject.SetActive(false);
                    nextState = 4;
                }                
                break;
            case 4:
                timer = 3f;
                // More balls on side 2 make player one the winner, so 3 on side 1 and 5 on side 2
                // give player one the win. Equal counts are a tie.
                if (pelotasEnCampo2 > pelotasEnCampo1) {
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                    ganador1.SetActive(true);
                    nextState = 5;
                }else if (pelotasEnCampo1 > pelotasEnCampo2) {
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                    ganador2.SetActive(true);
                    nextState = 5;
                }else{
                    // A tie writes no names to Main and goes to state 6, which returns to game
                    // selection instead of the challenge scene.
                    empate.SetActive(true);
                    nextState = 6;
                }
                break;
            case 5:
                // The check comes before the decrement, so the scene loads on the first frame
                // after timer goes negative.
                if (timer < 0f)
                {
					SceneManager.LoadScene("05_Reto");   
                }
                timer -= Time.deltaTime;
                break;
			
			case 6:
                // Here the decrement comes first, so the 3-second wait ends one frame sooner than
                // in state 5.
                timer -= Time.deltaTime;
                if (timer < 0f)
                {
					Main.instance.LoadScene(Main.Scenes.GameSelection);   
                }
                break;
            default:

                break;
        }
        state = nextState;
    }
}
