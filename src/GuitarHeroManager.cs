/*
 * Runs a two-player rhythm round as a per-frame state machine. Start picks two different players
 * and zeroes the scores. Update then moves through instructions, a tap to start, a countdown and
 * fifteen seconds of play before announcing the result. During play InstantiateObstacles launches
 * one note per player down matching lanes, and CheckTaps turns touches into TapPlayerOne or
 * TapPlayerTwo calls. GHButtonsBehavior records which note sits on each button, and it also calls
 * the tap methods when a note leaves unhit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GuitarHeroManager : MonoBehaviour
{
    string playerOne;
    string playerTwo;

    /// <summary>
    /// state takes nextState's value only at the end of Update, so each case repeats every frame
    /// until it sets nextState.
    /// </summary>
    public int state;
    public int nextState;

    // Programming References

    public Text playerOneNameText;
    public Text playerTwoNameText;

    public Text temporizador;

    public Text puntosJugadorUno;
    public Text puntosJugadorDos;

    public Animator animPOneName;
    public Animator animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;

    public GameObject ganador1;
    public GameObject ganador2;
    public GameObject empate;

    public GameObject correctSFX;
    public GameObject wrongSFX;

    public GHObstacleMovement obstacle;
    public Transform[] spawns;

    public ParticleSystem buttonDisappear;
    public ParticleSystem wrongButton;

    /// <summary>
    /// Counts up for the instructions, then down for the countdown, the 15-second play time and the
    /// 3-second result delay.
    /// </summary>
    float timer;

    RaycastHit hit;

    float nextObstacleTime;
    float timeSinceGameStarted;

    /// <summary>
    /// Stored as float and shown with ToString, so the labels read values such as 2400 or -300.
    /// </summary>
    float playerOneScore;
    float playerTwoScore;

    // Start is called before the first frame update
    void Start()
    {

        // Inicializamos las variables necesarias
        timer = 0;

        ganador1.SetActive(false);
        ganador2.SetActive(false);
        empate.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);

        // Elegimos de forma aleatoria al jugador uno y al jugador dos

        int randomPlayerOne = Random.Range(0, Main.instance.playerNumber);
        int randomPlayerTwo;

        // Draws again until the indices differ, so the loop only ends when playerNumber is at
        // least 2.
        do
        {
            randomPlayerTwo = Random.Range(0, Main.instance.playerNumber);

        } while (randomPlayerOne == randomPlayerTwo);

        playerOne = Main.instance.playerList[randomPlayerOne];
        playerTwo = Main.instance.playerList[randomPlayerTwo];

        // Map names to the text
        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;

        //Inicializamos la puntuación a 0

        playerOneScore = 0;
        playerTwoScore = 0;

    }

    // Update is called once per frame
    void Update()
    {
        switch (state)
        {
            case 0:

                // Instrucciones
                timer += Time.deltaTime;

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

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);

                        nextState = 2;

                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);

                        // Both a new touch and a mouse press start the countdown from 4.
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

                // Temporizador de cada comienzo de ronda
                temporizador.gameObject.SetActive(true);

                timer = timer - Time.deltaTime;
                temporizador.text = timer.ToString("0");

                // Once the countdown drops below 0.1 it ends. The same label then shows the 15
                // seconds of play, and setting nextObstacleTime to 0 launches the first notes on
                // the first play frame.
                if (timer < 0.1f)
                {
                    timer = 15;
                    nextState = 3;
                    nextObstacleTime = 0;

                    timeSinceGameStarted = 0;
                }
                break;

            case 3:


                InstantiateObstacles();
                CheckTaps();


                // The play timer reuses temporizador; once it drops below 0.1 the label is hidden
                // and the result state follows.
                timer = timer - Time.deltaTime;
                temporizador.text = timer.ToString("0");

                if (timer < 0.1f)
                {
                    timer = 0;
                    temporizador.gameObject.SetActive(false);

                    nextState = 4;
                }
                break;

            // This case runs for one frame. The higher score wins and goes to state 5; equal
            // scores go to state 6 with no names written. Either way, timer is set to 3 for the
            // delay.
            case 4:

                // Ganador y muestra al ganador- cambio de escena más tarde
                if (playerOneScore > playerTwoScore)
                {
                    Main.instance.winnerName = playerOne;
                    Main.instance.looserName = playerTwo;
                    ganador1.SetActive(true);

                    nextState = 5;
                }
                // Muestra cartel ganador
                else if (playerTwoScore > playerOneScore)
                {
                    Main.instance.winnerName = playerTwo;
                    Main.instance.looserName = playerOne;
                    ganador2.SetActive(true);

                    nextState = 5;
                }
                else
                {
                    empate.SetActive(true);
                    nextState = 6;
                }

                timer = 3;
                break;

            case 5:
                // The check runs before the decrement, so the challenge scene loads on the first
                // frame after the 3 seconds pass.
                if (timer < 0)
                {
                    Main.instance.LoadScene(Main.Scenes.Reto);
                }

                timer -= Time.deltaTime;

                break;

            case 6:
                // After a tie, the round returns to game selection once the delay runs out.
                timer -= Time.deltaTime;

                if (timer < 0)
                {
                    Main.instance.LoadScene(Main.Scenes.GameSelection);
                }
                break;


            // Any state outside 0–6, such as one set through the public field, returns to game
            // selection.
            default:
                Main.instance.LoadScene(Main.Scenes.GameSelection);
                break;
        }
        // update current state
        state = nextState;

    }

    /// <summary>
    /// Only touches that began this frame count, so holding a finger on a button scores once. Each
    /// ray is tested up to 400 units against layer 8 first, for player one's buttons, and only on a
    /// miss against layer 9 for player two.
    /// </summary>
    void CheckTaps()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

                // Jugador uno
                if (Physics.Raycast(ray, out hit, 400, 1 << 8))
                {
                    // The hit object is expected to carry GHButtonsBehavior, which supplies the
                    // note currently on that button.
                    GHButtonsBehavior ghButton = hit.transform.GetComponent<GHButtonsBehavior>();

                    TapPlayerOne(ghButton);
                }
                // Jugador dos
                else if (Physics.Raycast(ray, out hit, 400, 1 << 9))
                {
                    GHButtonsBehavior ghButton = hit.transform.GetComponent<GHButtonsBehavior>();

                    TapPlayerTwo(ghButton);

                }
            }
        }
    }

    /// <summary>
    /// Does nothing outside play. With a note on the button, it adds 1000, plays the burst and the
    /// correct sound, deactivates the note and clears the button's reference so the same note can't
    /// score twice. With no note, it subtracts 300. For example, three hits and two empty taps give
    /// 3000 − 600 = 2400.
    /// </summary>
    public void TapPlayerOne(GHButtonsBehavior _buttonInfo)
    {
        if (state == 3)
        {
            if (_buttonInfo.obstacle != null)
            {
                playerOneScore += 1000;
                PoolParticles.instance.LaunchParticles(buttonDisappear, _buttonInfo.transform.position);
                PoolParticles.instance.LaunchGameObject(correctSFX, transform.position, transform.rotation);
                _buttonInfo.obstacle.SetActive(false);
                _buttonInfo.obstacle = null;
            }
            else
            {
                playerOneScore -= 300;
                PoolParticles.instance.LaunchParticles(wrongButton, _buttonInfo.transform.position);
            }

            puntosJugadorUno.text = playerOneScore.ToString();
        }

    }

    /// <summary>
    /// Applies the same scoring as TapPlayerOne to player two's score and label.
    /// </summary>
    public void TapPlayerTwo(GHButtonsBehavior _buttonInfo)
    {
        if (state == 3)
        {
            if (_buttonInfo.obstacle != null)
            {
                playerTwoScore += 1000;

                PoolParticles.instance.LaunchParticles(buttonDisappear, _buttonInfo.transform.position);
                PoolParticles.instance.LaunchGameObject(correctSFX, transform.position, transform.rotation);
                _buttonInfo.obstacle.SetActive(false);
                _buttonInfo.obstacle = null;
            }
            else
            {
                playerTwoScore -= 300;
                PoolParticles.instance.LaunchParticles(wrongButton, _buttonInfo.transform.position);

            }

            puntosJugadorDos.text = playerTwoScore.ToString();
        }
    }

    /// <summary>
    /// Counts nextObstacleTime down each frame. At zero, it launches one note per player and resets
    /// the wait from a table that tightens with elapsed play time. At 3 s, notes move at 9.75 every
    /// 0.42 s; from 7 s on, they move at 13 every 0.3 s.
    /// </summary>
    void InstantiateObstacles()
    {
        timeSinceGameStarted += Time.deltaTime;
        nextObstacleTime -= Time.deltaTime;

        if (0 >= nextObstacleTime)
        {
            float speed = 60;
            float timeToSpawn = 0.5f;


            if (timeSinceGameStarted < 2.5f)
            {
                speed = 9.25f;
                timeToSpawn = 0.45f;
            }
            else if (timeSinceGameStarted < 4)
            {
                speed = 9.75f;
                timeToSpawn = 0.42f;
            }
            else if (timeSinceGameStarted < 5.5f)
            {
                speed = 10.25f;
                timeToSpawn = 0.4f;
            }
            else if (timeSinceGameStarted < 7)
            {
                speed = 11.5f;
                timeToSpawn = 0.35f;
            }
            else
            {
                speed = 13;
                timeToSpawn = 0.3f;
            }

            // Only the first half of spawns is drawn from, and pos + 4 picks player two's matching
            // lane. With eight spawns, lanes 0–3 and 4–7 mirror each other and both notes get the
            // same lane colour.
            int pos = Random.Range(0, spawns.Length / 2);
          

            // The 180° turn about y points each note's forward axis toward world −z.
            GHObstacleMovement newObstacle1 = PoolParticles.instance.LaunchGameObject(obstacle.gameObject, spawns[pos].position, Quaternion.Euler(0, 180, 0)).GetComponent<GHObstacleMovement>();
            newObstacle1.speed = speed;
            newObstacle1.SetColor(pos);


            GHObstacleMovement newObstacle2 = PoolParticles.instance.LaunchGameObject(obstacle.gameObject, spawns[pos + 4].position, Quaternion.Euler(0, 180, 0)).GetComponent<GHObstacleMovement>();
            newObstacle2.speed = speed;
            newObstacle2.SetColor(pos);

           
            nextObstacleTime = timeToSpawn;
        }
    }


}
