/*
 * Runs a two-player tapping contest. Start finds the name labels and the Main object by name and
 * picks two different players. Update then steps through instructions, a tap to start, a
 * countdown, ten seconds of play and the result. Points arrive through PuntoJugadorUno and
 * PuntosJugadorDos, which only count while state is 3. The higher score is written to
 * main.winnerName and looserName before the challenge scene loads; a tie waits three seconds and
 * leaves by another route.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class FastClicksManager : MonoBehaviour
{
    // Main script
    public Main main;

    // Names for the text
    public string playerOne;
    public string playerTwo;
    /// <summary>
    /// state only takes nextState's value at the end of Update, so each case keeps running every
    /// frame until it assigns a new nextState.
    /// </summary>
    public int state;
    public int nextState;
    public int puntos1;
    public int puntos2;
    public Text playerOneNameText;
    public Text playerTwoNameText;
    public Text temporizador;
    public Text temporizador2;

    public Text puntosJ1;
    public Text puntosJ2;

    public Animator animPOneName;
    public Animator animPTwoName;

    public GameObject clickToStart;
    public GameObject instrucciones;

    public GameObject ganador1;
    public GameObject ganador2;
    public GameObject empate;

    public GameObject soundClick;

    public ParticleSystem sparks;

    /// <summary>
    /// Counts up during the instructions, then down for the countdown, the play time and the result
    /// delay.
    /// </summary>
    public float timer;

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
        temporizador2.gameObject.SetActive(false);
        puntosJ1.gameObject.SetActive(false);
        puntosJ2.gameObject.SetActive(false);

        // These lookups replace anything assigned in the inspector, so the scene needs objects
        // named J1Name, J2Name and Main.
        playerOneNameText = GameObject.Find("J1Name").GetComponent<Text>();
        playerTwoNameText = GameObject.Find("J2Name").GetComponent<Text>();

        animPOneName = GameObject.Find("J1Name").GetComponent<Animator>();
        animPTwoName = GameObject.Find("J2Name").GetComponent<Animator>();

        state = nextState = 0;

        main = GameObject.Find("Main").GetComponent<Main>();


        // Elegimos de forma aleatoria al jugador uno y al jugador dos

        int randomPlayerOne = Random.Range(0, main.playerNumber);
        int randomPlayerTwo;

        // Draws again until the two indices differ, so the loop only ends when main.playerNumber
        // is at least 2.
        do
        {
            randomPlayerTwo = Random.Range(0, main.playerNumber);

        } while (randomPlayerOne == randomPlayerTwo);

        playerOne = main.playerList[randomPlayerOne];
        playerTwo = main.playerList[randomPlayerTwo];


        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;
    }

    // Update is called once per frame
    void Update()
    {
        switch (state)
        {
            case 0:
                // 1º: Inicializar los nombres, las instrucciones  y el temporizador
                timer += Time.deltaTime;


                if(timer > 1)
                {
                    instrucciones.SetActive(true);
                }

                // Three seconds in, the tap prompt appears and input is read from the next frame
                // on.
                if (timer > 3)
                {
                    nextState = 1;
                    clickToStart.SetActive(true);

                }

                break;

            case 1:

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);

                        nextState = 2;

                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);

                        // A new touch starts the countdown from 3 and a mouse press starts it from
                        // 4. If both register in one frame, the mouse branch runs later and leaves
                        // 4.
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

            case 2:

                temporizador.gameObject.SetActive(true);

                timer = timer - Time.deltaTime;
                temporizador.text = timer.ToString("0");

                // Once the countdown drops below 0.1 it ends, and timer is reloaded with the 10
                // seconds of play.
                if (timer < 0.1f)
                {
                    timer = 10;

                    temporizador.gameObject.SetActive(false);

                    nextState = 3;

                }
                break;


            case 3:

                // Each touch that began this frame launches the spark particles at the touched
                // screen point, converted to a world point 80 units from the camera.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.touches[i].phase == TouchPhase.Began)
                    {
                        Vector3 pos = Input.touches[i].position;
                        pos.z = 80;
                        pos = Camera.main.ScreenToWorldPoint(pos);

                        PoolParticles.instance.LaunchParticles(sparks, pos);
                    }

                }

                temporizador2.gameObject.SetActive(true);
                puntosJ1.gameObject.SetActive(true);
                puntosJ2.gameObject.SetActive(true);

                // The score labels are refreshed every frame of play from the counters that the
                // point methods raise.
                puntosJ1.text = puntos1.ToString("0");
                puntosJ2.text = puntos2.ToString("0");

                timer = timer - Time.deltaTime;
                temporizador2.text = timer.ToString("0");

                if (timer < 0.1f)
                {
                    timer = 0;
                    temporizador2.gameObject.SetActive(false);

                    nextState = 4;
                }
                break;

            case 4:
                // Sets the 3-second delay for whichever of states 5 and 6 follows; this case
                // itself runs for only one frame.
                timer = 3;

                //  Ganador ronda y muestra al ganador- cambio de escena más tarde
                if (puntos1 > puntos2)
                {
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                    ganador1.SetActive(true);

                    nextState = 5;
                }
                // Muestra cartel ganador
                else if (puntos2 > puntos1)
                {
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                    ganador2.SetActive(true);

                    nextState = 5;
                }
                else
                {
                    empate.SetActive(true);
                    // A tie goes to state 6 instead of 5, and no names are written to main.
                    nextState = 6;
                }
                break;

            case 5:
                // The check runs before the decrement, so the scene loads on the first frame after
                // the delay runs out.
                if (timer < 0)
                {
                    SceneManager.LoadScene("05_Reto"); //Temporal para este juego
                }

                timer -= Time.deltaTime;
                break;

            case 6:
                timer -= Time.deltaTime;

                if (timer < 0)
                {
                    // After a tie, main.random decides between loading by scene name and returning
                    // to game selection.
                    if (main.random)
                    {
                        SceneManager.LoadScene("");
                    }
                    else
                    {
                        Main.instance.LoadScene(Main.Scenes.GameSelection);
                    }
                }
                break;

            default:
                break;
        }

        // Guardamos el estado actual
        state = nextState;
    }

    /// <summary>
    /// Counts a point for player one only during play. Each point also grows the score label by
    /// 1.5%, compounding, so after 10 points it is about 1.16 times its starting size. It also
    /// plays the click sound through PoolParticles.
    /// </summary>
    public void PuntoJugadorUno()
    {
        if (state == 3)
        {
            puntosJ1.rectTransform.sizeDelta = puntosJ1.rectTransform.sizeDelta * 1.015f;
            puntos1++;
            PoolParticles.instance.LaunchGameObject(soundClick, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// Does the same as PuntoJugadorUno for player two's counter and label.
    /// </summary>
    public void PuntosJugadorDos()
    {
        if (state == 3)
        {
            puntosJ2.rectTransform.sizeDelta = puntosJ2.rectTransform.sizeDelta * 1.015f; 
            puntos2++;
            PoolParticles.instance.LaunchGameObject(soundClick, transform.position, transform.rotation);
        }
    }
}
