/*
 * Runs a two-player dodge round as a frame-by-frame state machine. Start picks two different names
 * from Main.instance.playerList. Update then moves through instructions, a tap to start, a
 * countdown, the dodge phase, the winner banner and a scene change. During the dodge phase
 * InstantiateObstacles launches obstacle pairs through PoolParticles, and MovePlayers drags the
 * player objects under touches. DodgePlayerController reports hits back through SetWinnerPlayer,
 * and the flags it sets decide when the round ends and who wins, which is written to Main.instance
 * before the next scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class DodgeManager : MonoBehaviour
{
    string playerOne;
    string playerTwo;

   
    /// <summary>
    /// Each case of Update assigns nextState, and state only takes that value at the end of the
    /// frame, so a case keeps running every frame until it sets a new nextState.
    /// </summary>
    public int state;
    public int nextState;

    // Programming References

    public Text playerOneNameText;
    public Text playerTwoNameText;

    public Text temporizador;

    public Animator animPOneName;
    public Animator animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;

    public GameObject ganador1;
    public GameObject ganador2;
    public GameObject empate;

    public ObstacleMovement obstacle;
    public Transform[] spawns;

    /// <summary>
    /// Shared clock that counts up in state 0, then down for the countdown in state 2 and for the
    /// banner delay in state 5.
    /// </summary>
    float timer;
    /// <summary>
    /// Seconds since one player was flagged as hit; the round only ends once this passes 0.2.
    /// </summary>
    float timeToWin;

    RaycastHit hit; 

    /// <summary>
    /// Seconds left before the next obstacle pair is launched; InstantiateObstacles counts it down.
    /// </summary>
    float nextObstacleTime;
    float timeSinceGameStarted;

    /// <summary>
    /// Set by SetWinnerPlayer when the other player is hit; if both are set at once, the result is
    /// cancelled.
    /// </summary>
    bool winnerPlayerOne;
    bool winnerPlayerTwo;


    // Start is called before the first frame update
    void Start()
    {
        timer = 0;

        ganador1.SetActive(false);
        ganador2.SetActive(false);
        empate.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);

        winnerPlayerOne = winnerPlayerTwo = false;

        state = nextState = 0;

        timeToWin = 0;

        // Elegimos de forma aleatoria al jugador uno y al jugador dos

        int randomPlayerOne = Random.Range(0, Main.instance.playerNumber);
        int randomPlayerTwo;

        // Draws again until the second index differs from the first, so the loop only ends when
        // playerNumber is at least 2. Random.Range with ints excludes the upper bound, so both
        // indices fall in 0..playerNumber-1.
        do
        {
            randomPlayerTwo = Random.Range(0, Main.instance.playerNumber);

        }
        while (randomPlayerOne == randomPlayerTwo);

        playerOne = Main.instance.playerList[randomPlayerOne];
        playerTwo = Main.instance.playerList[randomPlayerTwo];

        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;
    }

    // Update is called once per frame
    void Update()
    {
        switch (state)
        {
            case 0:

                // Instrucciones
                timer += Time.deltaTime;

                // The instructions appear after 1 second, and the tap-prompt state follows after
                // 3.
                if (timer > 1)
                {
                    instrucciones.SetActive(true);
                }

                if (timer > 3)
                {
                    nextState = 1;

                }

                break;

            case 1:

                // Mostrar click to start y guardar input
                clickToStart.SetActive(true);

                // A new touch and a mouse press each start the countdown, and both load timer with
                // 4 for state 2.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);

                        nextState = 2;

                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);

                        timer = 4;
                    }
                }

                if (Input.GetMouseButtonDown(0))
                {
                    clickToStart.SetActive(false);
                    instrucciones.SetActive(false);

                    nextState = 2;

                    animPOneName.SetBool("GetOut", true);
                    animPTwoName.SetBool("GetOut", true);

                    timer = 4;
                }



                break;

            case 2:

                MovePlayers();

                // Temporizador de cada comienzo de ronda
                temporizador.gameObject.SetActive(true);

                // The countdown label shows the rounded timer, so 3.6 reads "4". The countdown
                // ends once the timer drops below 0.1.
                timer = timer - Time.deltaTime;
                temporizador.text = timer.ToString("0");

                if (timer < 0.1f)
                {
                    temporizador.gameObject.SetActive(false);

                    nextState = 3;

                    timeSinceGameStarted = 0;
                    // The first obstacle pair is launched one second into the dodge phase.
                    nextObstacleTime = 1;

                }
                break;

            case 3:

                MovePlayers();

                InstantiateObstacles();

          
                if(winnerPlayerOne == true || winnerPlayerTwo == true)
                {
                    timeToWin += Time.deltaTime;

                    // If both players are hit within the same waiting window, both flags are
                    // cleared and the round goes on.
                    if(winnerPlayerOne == true && winnerPlayerTwo == true)
                    {
                        winnerPlayerOne = winnerPlayerTwo = false;
                        timeToWin = 0;
                    }

                    // Example: player one is hit, which flags player two. After about 0.2 s
                    // without a hit on player two, state 4 follows. If player two is instead hit
                    // 0.1 s later, both flags clear and play resumes.
                    if (timeToWin > 0.2f)
                    {
                        nextState = 4;
                    }
                }


                break;

            // This case runs for a single frame. A set winnerPlayerOne picks player one and
            // anything else falls to player two. The names go to Main.instance, the matching
            // banner shows, and timer is set to 3 for the delay in state 5.
            case 4:

                //  Ganador ronda y muestra al ganador- cambio de escena más tarde
                if (winnerPlayerOne == true)
                {
                    Main.instance.winnerName = playerOne;
                    Main.instance.looserName = playerTwo;
                    ganador1.SetActive(true);
                }
                else
                {
                    Main.instance.looserName = playerOne;
                    Main.instance.winnerName = playerTwo;
                    ganador2.SetActive(true);
                }

                timer = 3;

                nextState = 5;



                break;

            case 5:
                // The check runs before the decrement, so the scene loads on the first frame after
                // the 3 seconds have run out.
                if (timer < 0)
                {
                    SceneManager.LoadScene("05_Reto"); //Temporal para este juego
                }


                timer -= Time.deltaTime;

                break;




            // Reached for any state value outside 0–5, such as one set through the public field,
            // and returns to game selection.
            default:
                Main.instance.LoadScene(Main.Scenes.GameSelection);
                break;
        }
        // update current state
        state = nextState;

    }

    /// <summary>
    /// DodgePlayerController passes the negation of the hit player's flag, so true means player two
    /// was hit and player one wins. The flags are only ever set here; Update clears them.
    /// </summary>
    public void SetWinnerPlayer(bool _winnerPlayerOne)
    {
        if (_winnerPlayerOne == true)
        {
            winnerPlayerOne = true;
        }
        else
        {
            winnerPlayerTwo = true;
        }
    }

    /// <summary>
    /// Spawning is timed rather than per frame. nextObstacleTime counts down, and once it reaches
    /// zero one pair is launched and the wait is reset from the difficulty table.
    /// </summary>
    void InstantiateObstacles()
    {
        timeSinceGameStarted += Time.deltaTime;
        nextObstacleTime -= Time.deltaTime;



        if (0 >= nextObstacleTime)
        {
            float speed = 60;
            float timeToSpawn = 0.5f;


            // Difficulty rises with time in the dodge phase. At 5 s, obstacles move at 55 with a
            // pair every 0.5 s; from 14 s on, they move at 68 every 0.36 s.
            if (timeSinceGameStarted < 3.5f)
            {
                speed = 40;
                timeToSpawn = 0.57f;
            }
            else if (timeSinceGameStarted < 6)
            {
                speed = 55;
                timeToSpawn = 0.5f;
            }
            else if (timeSinceGameStarted < 9)
            {
                speed = 60;
                timeToSpawn = 0.47f;
            }
            else if (timeSinceGameStarted < 14)
            {
                speed = 65;
                timeToSpawn = 0.4f;
            }
            else
            {
                speed = 68;
                timeToSpawn = 0.36f;
            }


            // Random.Range with ints excludes spawns.Length, so every spawn point is a valid pick.
            int pos = Random.Range(0, spawns.Length);


            // Both obstacles start at one spawn point. ObstacleMovement moves along local up, and
            // the two rotations point that axis opposite ways along world y, so one travels up and
            // the other down.
            ObstacleMovement moveObj = PoolParticles.instance.LaunchGameObject(obstacle.gameObject, spawns[pos].position, Quaternion.Euler(180, 0, 180)).GetComponent<ObstacleMovement>();
            moveObj.speed = speed;

            moveObj = PoolParticles.instance.LaunchGameObject(obstacle.gameObject, spawns[pos].position, Quaternion.Euler(180, 0, 0)).GetComponent<ObstacleMovement>();
            moveObj.speed = speed;


            nextObstacleTime = timeToSpawn;

        }
    }

    /// <summary>
    /// Each touch casts its own ray from the main camera, and only objects tagged Player are moved,
    /// so both players can drag at once with separate fingers.
    /// </summary>
    void MovePlayers()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

            if (Physics.Raycast(ray, out hit))
            {
                // The drag also needs mouse button 0 to be held during this frame.
                if (Input.GetMouseButton(0))
                {

                    if (hit.transform.tag == "Player")
                    {
                        Vector3 pos = Input.GetTouch(i).position;

                        // This depth turns the screen point into a world point. Keeping the
                        // player's own y limits the move to the x–z plane.
                        pos.z = 75;

                        pos = Camera.main.ScreenToWorldPoint(pos);
                        pos.y = hit.transform.position.y;
                        // Each frame covers 30% of the remaining distance. For example, moving
                        // from x 0 toward x 10 gives 3, then 5.1.
                        hit.transform.position = Vector3.Lerp(hit.transform.position, pos, 0.3f);
                    }
                }
            }
        }
    }

}
