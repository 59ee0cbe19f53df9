/*
 * Runs one round of a word-versus-ink reaction game between two players drawn at random from
 * Main.playerList. Start decides whether the colour word is printed in its own ink
 * (respuestaVerdad) and paints both word texts through CambiarPalabraYColor, then hides the answer
 * UI. Update steps through a state machine. It waits and shows the instructions, waits for a tap
 * or click, then counts down. Next it reveals the words and buttons and waits until CLButtonColor
 * sets a winner flag. Finally it stores the winner and loser on Main and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ColoresLocosManager : MonoBehaviour
{
    public Main main;
    public string playerOne;
    public string playerTwo;
    /// <summary>
    /// Update writes only nextState and copies it into state at the end of each frame, so a
    /// transition takes effect on the following frame.
    /// </summary>
    public int state;
    public int nextState;
    public Text playerOneNameText;
    public Text playerTwoNameText;
    public Text temporizador;
    public Animator animPOneName;
    public Animator animPTwoName;
    public GameObject clickToStart;
    public GameObject instrucciones;
    public GameObject ganador1;
    public GameObject ganador2;
    public float timer;
    public bool ganadorJugador1;
    public bool ganadorJugador2;

    public int[] palabra;
    /// <summary>
    /// Indexed by the same numbers as the words in CambiarPalabraYColor (0 Rojo to 5 Blanco), so it
    /// needs at least six entries.
    /// </summary>
    public Color[] color;

    /// <summary>
    /// True when the word's ink matches the word; the buttons' "correct" label is the right answer
    /// exactly then.
    /// </summary>
    public bool respuestaVerdad;

    public Text palabra1;
    public Text palabra2;

    public GameObject b11;
    public GameObject b12;
    public GameObject b21;
    public GameObject b22;

    

    private void Start()
    {
        palabra = new int[6];
        // Even values of 0..99 give a matching round, so about half of all rounds match.
        int a = Random.Range(0, 100);
        if (a % 2 == 0) { respuestaVerdad = true; }
        else { respuestaVerdad = false; }
        a = Random.Range(0, 6);
        if (respuestaVerdad)
        {
            CambiarPalabraYColor(a);
        }
        else
        {
            // Redrawing until b differs from a means the ink never matches the word in a
            // non-matching round; for example, a = 2 and b = 0 shows "Azul" in color[0].
            int b; 
            do
            {
                b = Random.Range(0, 6);
            }
            while (a == b);
            CambiarPalabraYColor(a, b);
        }
        
        

        b11.SetActive(false);
        b12.SetActive(false);
        b21.SetActive(false);
        b22.SetActive(false);

        palabra1.gameObject.SetActive(false);
        palabra2.gameObject.SetActive(false);

        ganadorJugador1 = ganadorJugador2 = false;
        timer = 0;
        ganador1.SetActive(false);
        ganador2.SetActive(false);
        instrucciones.SetActive(false);
        clickToStart.SetActive(false);
        temporizador.gameObject.SetActive(false);

        // These lookups overwrite any Text or Animator set in the Inspector with the ones on the
        // J1Name and J2Name objects.
        playerOneNameText = GameObject.Find("J1Name").GetComponent<Text>();
        playerTwoNameText = GameObject.Find("J2Name").GetComponent<Text>();
        animPOneName = GameObject.Find("J1Name").GetComponent<Animator>();
        animPTwoName = GameObject.Find("J2Name").GetComponent<Animator>();
        
        state = nextState = 0;


        main = GameObject.Find("Main").GetComponent<Main>();
        // Random.Range excludes playerNumber, so indices run 0..playerNumber-1. main.playerNumber
        // must be at least 2 for the loop below to find a second, different index.
        int randomPlayerOne = Random.Range(0, main.playerNumber);
        int randomPlayerTwo;
        
        do
        {
            randomPlayerTwo = Random.Range(0, main.playerNumber);
        }
        while (randomPlayerOne == randomPlayerTwo);

        playerOne = main.playerList[randomPlayerOne];
        playerTwo = main.playerList[randomPlayerTwo];
        playerOneNameText.text = playerOne;
        playerTwoNameText.text = playerTwo;
    }

    void Update()
    {
        switch (state)
        {
            case 0://Un poco de Espera
                // The timer counts up from 0: the instructions appear after one second, and the
                // click prompt from three seconds on.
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

            case 1://iniicar con click tocar
                clickToStart.SetActive(true);
                // A touch and a mouse click both start the countdown; the touch sets it to 3
                // seconds, the click to 4.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        clickToStart.SetActive(false);
                        instrucciones.SetActive(false);
                        nextState = 2;
                        animPOneName.SetBool("GetOut", true);
                        animPTwoName.SetBool("GetOut", true);
                        timer = 3;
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

            case 2://temporizador
                temporizador.gameObject.SetActive(true);
                timer -= Time.deltaTime;
                // The "0" format rounds to a whole number, so a timer of 2.6 shows "3"; the
                // countdown ends once the timer drops below 0.1.
                temporizador.text = timer.ToString("0");
                if (timer < 0.1f)
                {
                    temporizador.gameObject.SetActive(false);
                    nextState = 3;
                }
                break;

            // Runs for a single frame to reveal both words and all four buttons, then moves on to
            // waiting for an answer.
            case 3:
                palabra1.gameObject.SetActive(true);
                palabra2.gameObject.SetActive(true);
                b11.SetActive(true);
                b12.SetActive(true);
                b21.SetActive(true);
                b22.SetActive(true);
                nextState = 4;
                break;

            case 4://Esperar a la resp
                // If both flags are set in the same frame, this block runs first and the
                // player-two block then overwrites winnerName and looserName.
                if (ganadorJugador1)
                {
                    main.winnerName = playerOne;
                    main.looserName = playerTwo;
                    ganador1.SetActive(true);
                    nextState = 5;
                    // The timer is reused as a three-second pause before the scene change in state
                    // 5.
                    timer = 3;                                        
                }
                if (ganadorJugador2)
                {
                    main.winnerName = playerTwo;
                    main.looserName = playerOne;
                    ganador2.SetActive(true);
                    nextState = 5;
                    timer = 3;
                }
                break;

            case 5:
                // The check comes before the decrement, so the scene loads on the first frame
                // after the timer has gone below zero.
                if(timer < 0)//cambiar a escena ganador
                {
                    SceneManager.LoadScene("05_Reto");
                }
                timer -= Time.deltaTime;
                
                break;

            default:
                // Reached only when state holds a value outside 0..5.
                Main.instance.LoadScene(Main.Scenes.GameSelection);
                break;
        }
        state = nextState;
    }

    /// <summary>
    /// A _color of 999 means the ink matches the word, so both texts are coloured by the word
    /// index; any other value is used as the ink index. Words are Spanish in every language, and an
    /// index outside 0..5 leaves the texts unchanged.
    /// </summary>
    public void CambiarPalabraYColor(int _palabra, int _color = 999)
    {
        // Both texts always get the same word and the same colour; for example, (3) shows
        // "Amarillo" in color[3], while (3, 4) shows it in color[4].
        switch (_palabra)
        {
            case 0:
                palabra1.text = "Rojo";
                palabra2.text = "Rojo";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;

            case 1:
                palabra1.text = "Verde";
                palabra2.text = "Verde";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;

            case 2:
                palabra1.text = "Azul";
                palabra2.text = "Azul";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;

            case 3:
                palabra1.text = "Amarillo";
                palabra2.text = "Amarillo";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;

            case 4:
                palabra1.text = "Negro";
                palabra2.text = "Negro";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;

            case 5:
                palabra1.text = "Blanco";
                palabra2.text = "Blanco";
                if (_color == 999)
                {
                    palabra1.color = color[_palabra];
                    palabra2.color = color[_palabra];
                }
                else
                {
                    palabra1.color = color[_color];
                    palabra2.color = color[_color];
                }
                break;
        }
    }
}
