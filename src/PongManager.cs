/*
 * Runs one Pong round as a frame-driven state machine. It shows an intro with instructions, waits
 * for a tap, runs a countdown while players place their pistons, plays the round, shows the result
 * and jumps to the challenge scene. Update acts on state and copies nextState into it at the end,
 * so transitions take effect the following frame. BallMovementPong also writes nextState and the
 * winner flags from its trigger handler. Two different random players are drawn from Main, and the
 * winner and loser names are written back to Main for the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PongManager : MonoBehaviour
{
    public Main main;
    public string playerOne;
    public string playerTwo;
    /// <summary>
    /// state is what Update runs this frame, and nextState is what it runs next. The ball also sets
    /// nextState.
    /// </summary>
    public int state, nextState;
    public Text playerOneNameText;
    public Text playerTwoNameText;
    public Text temporizador;

    public Animator animPOneName, animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;
    public GameObject ganador1, ganador2;
    public float timer;

    /// <summary>
    /// Set by the ball when it reaches the top or bottom edge and read in state 4.
    /// </summary>
    public bool ganadorJugador1, ganadorJugador2;

    RaycastHit hit;

    // Method that is called when the game begins
    void Start()
    {
        ganadorJugador1 = ganadorJugador2 = false;
        timer = 0f;
        ganador1.SetActive(false);
        ganador2.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);

        

        // These lookups need scene objects named exactly "J1Name" and "J2Name" that carry Text and
        // Animator components.
        playerOneNameText = GameObject.Find("J1Name").GetComponent<Text>();
        playerTwoNameText = GameObject.Find("J2Name").GetComponent<Text>();

        animPOneName = GameObject.Find("J1Name").GetComponent<Animator>();
        animPTwoName = GameObject.Find("J2Name").GetComponent<Animator>();

        state = nextState = 0;

        main = GameObject.Find("Main").GetComponent<Main>();
        // The integer Random.Range excludes its upper bound, so indices run from 0 to playerNumber
        // - 1. The loop redraws p2 until it differs from p1, so it ends only when playerNumber is
        // at least 2.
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

    // Method that is called every frame
    void Update()
    {
        switch (state)
        {
            // Initial animation
            case 0:
                timer += Time.deltaTime;
				// Instructions appear after 1 second and the tap prompt after 3.
				if (timer > 1)
				{
					instrucciones.SetActive(true);
				}
				
                if (timer > 3f)
                {
                    nextState = 1;
                }
                break;
            // Names in the middle of th screen
            case 1:
                clickToStart.SetActive(true);
                // Touch and mouse are checked separately. If a touch also registers as a mouse
                // press in the same frame, the mouse branch runs second and its 4-second countdown
                // replaces the 3 set by the touch.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);
                        nextState = 2;
                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);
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
            // Initial temporizer and position the pistons
            case 2:
                temporizador.gameObject.SetActive(true);
                timer -= Time.deltaTime;
                // The "0" format rounds, so 3.6 shows as 4 and 0.4 as 0.
                temporizador.text = timer.ToString("0");

                // The object named "Ball" is released the moment the countdown drops below 0.1.
                if (timer < 0.1f)
                {
                    temporizador.gameObject.SetActive(false);
                    nextState = 3;
                    GameObject.Find("Ball").GetComponent<BallMovementPong>().start = true;
                }
                // Each touch is raycast into the scene. A hit on a "Player" tagged piston moves it
                // to the touch point projected at depth 80 while keeping its own y, so it only
                // follows the finger sideways. The move also needs mouse button 0 held.
                for (int i = 0; i < Input.touchCount; i++) {
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (Input.GetMouseButton(0) && hit.transform.tag == "Player")
                        {
                            Vector3 v3 = Input.GetTouch(i).position;
                            v3.z = 80f;
                            v3 = Camera.main.ScreenToWorldPoint(v3);
                            v3.y = hit.transform.position.y;
                            hit.transform.position = v3;
                        }
                    }
                }
                break;

             // Main execise time
            case 3:
                // Uses the same drag handling as the countdown, now while the ball is in play.
                // This state has no exit of its own and leaves only when the ball sets nextState
                // to 4.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (Input.GetMouseButton(0) && hit.transform.tag == "Player")
                        {
                            Vector3 v3 = Input.GetTouch(i).position;
                            v3.z = 80f;
                            v3 = Camera.main.ScreenToWorldPoint(v3);
                            v3.y = hit.transform.position.y;
                            hit.transform.position = v3;
                        }
                    }
                }
                break;
                // Result animation
            case 4:
                // When the player-one flag is not set, player two is taken as the winner.
                if (ganadorJugador1)
                {
                    ganador1.SetActive(true);
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                }
                else
                {
                    ganador2.SetActive(true);
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                }

                

                // State 4 runs for a single frame and starts a 3-second wait.
                nextState = 5;
                timer = 3f;
                break;
            case 5:
                // The check comes before the decrement, so the scene loads on the first frame
                // after timer goes negative.
                if (timer < 0f)
                {
					SceneManager.LoadScene("05_Reto");   
                }
                timer-= Time.deltaTime;
                break;
            case 6:
                break;
            default:
                break;
        }
        state = nextState;
    }
}
