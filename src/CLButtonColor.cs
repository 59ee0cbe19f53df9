/*
 * Sets up a four-button true/false answer panel and judges taps on it. Start makes three separate
 * coin flips. The first picks which pair of buttons gets the "correct" label, in Spanish or
 * English. The second picks the text colours and the third the background colours, so colour never
 * tells a button's label. The buttons button11 and button21 always share label, text colour and
 * background, as do button12 and button22. ButtonP1 and ButtonP2 compare the tapped label with
 * ColoresLocosManager.respuestaVerdad and set that manager's winner flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CLButtonColor : MonoBehaviour
{
    public Button button11;
    public Button button12;
    public Button button21;
    public Button button22;

    /// <summary>
    /// True when button11 and button21 carry the "correct" label, false when button12 and button22
    /// do.
    /// </summary>
    public bool correcto1;

    private void Start()
    {
        // Language 1 gets the Spanish labels; any other value falls through to English.
        if (Main.instance.languageSelected == 1)
        {
            // Random.Range with int arguments excludes the upper bound, so this draws 0..99, and
            // its 50 even values give each layout an equal chance.
            if (Random.Range(0, 100) % 2 == 0)
            {
                button11.GetComponentInChildren<Text>().text = "Correcto";
                button21.GetComponentInChildren<Text>().text = "Correcto";
                button22.GetComponentInChildren<Text>().text = "Falso";
                button12.GetComponentInChildren<Text>().text = "Falso";

                correcto1 = true;
            }
            else
            {
                button12.GetComponentInChildren<Text>().text = "Correcto";
                button22.GetComponentInChildren<Text>().text = "Correcto";
                button21.GetComponentInChildren<Text>().text = "Falso";
                button11.GetComponentInChildren<Text>().text = "Falso";

                correcto1 = false;
            }
        }
        else
        {
            if (Random.Range(0, 100) % 2 == 0)
            {
                button11.GetComponentInChildren<Text>().text = "Correct";
                button21.GetComponentInChildren<Text>().text = "Correct";
                button22.GetComponentInChildren<Text>().text = "False";
                button12.GetComponentInChildren<Text>().text = "False";

                correcto1 = true;
            }
            else
            {
                button12.GetComponentInChildren<Text>().text = "Correct";
                button22.GetComponentInChildren<Text>().text = "Correct";
                button21.GetComponentInChildren<Text>().text = "False";
                button11.GetComponentInChildren<Text>().text = "False";

                correcto1 = false;
            }
        }
        // This draw is separate from the label draw, so a "Correct" button may come out with red
        // or green text.
        if(Random.Range(0,100)%2 == 0)
        {
            button11.GetComponentInChildren<Text>().color = Color.red;
            button21.GetComponentInChildren<Text>().color = Color.red;
            button22.GetComponentInChildren<Text>().color = Color.green;
            button12.GetComponentInChildren<Text>().color = Color.green;
        }
        else
        {
            button12.GetComponentInChildren<Text>().color = Color.red;
            button22.GetComponentInChildren<Text>().color = Color.red;
            button21.GetComponentInChildren<Text>().color = Color.green;
            button11.GetComponentInChildren<Text>().color = Color.green;
        }
        // A third draw sets the button backgrounds, independent of both label and text colour.
        if (Random.Range(0, 100) % 2 == 0)
        {
            button11.GetComponent<Image>().color = Color.red;
            button21.GetComponent<Image>().color = Color.red;
            button12.GetComponent<Image>().color = Color.green;
            button22.GetComponent<Image>().color = Color.green;
        }
        else
        {
            button12.GetComponent<Image>().color = Color.red;
            button22.GetComponent<Image>().color = Color.red;
            button11.GetComponent<Image>().color = Color.green;
            button21.GetComponent<Image>().color = Color.green;
        }
    }

    public void ButtonP1()
    {
        // The button comes from the EventSystem selection, so one handler judges whichever wired
        // button was just clicked.
        GameObject tappedButton = EventSystem.current.currentSelectedGameObject;
        ColoresLocosManager coloresLocosManager = GameObject.Find("ColoresLocosManager").GetComponent<ColoresLocosManager>();
        // Answers count only while the manager waits for a response (state 4) and before player
        // two has won.
        if (coloresLocosManager.state == 4 && coloresLocosManager.ganadorJugador2 == false)
        {
            // Both spellings are accepted, so the check works in either language. Choosing
            // "correct" when the ink matches the word wins for player one.
            if ((tappedButton.GetComponentInChildren<Text>().text == "Correcto" || tappedButton.GetComponentInChildren<Text>().text == "Correct") && coloresLocosManager.respuestaVerdad)
            {
                coloresLocosManager.ganadorJugador1 = true;
            }
            else if ((tappedButton.GetComponentInChildren<Text>().text == "Falso" || tappedButton.GetComponentInChildren<Text>().text == "False") && !coloresLocosManager.respuestaVerdad)
            {
                coloresLocosManager.ganadorJugador1 = true;
            }
            else
            {
                coloresLocosManager.ganadorJugador2 = true;
            }
        }
    }
    /// <summary>
    /// Mirrors ButtonP1 with the players swapped: a right answer sets ganadorJugador2, and a wrong
    /// one sets ganadorJugador1.
    /// </summary>
    public void ButtonP2()
    {
        GameObject tappedButton = EventSystem.current.currentSelectedGameObject;
        ColoresLocosManager coloresLocosManager = GameObject.Find("ColoresLocosManager").GetComponent<ColoresLocosManager>();
        if (coloresLocosManager.state == 4 && coloresLocosManager.ganadorJugador1 == false)
        {
            if ((tappedButton.GetComponentInChildren<Text>().text == "Correcto" || tappedButton.GetComponentInChildren<Text>().text == "Correct") && coloresLocosManager.respuestaVerdad)
            {
                coloresLocosManager.ganadorJugador2 = true;
            }
            else if ((tappedButton.GetComponentInChildren<Text>().text == "Falso" || tappedButton.GetComponentInChildren<Text>().text == "False") && !coloresLocosManager.respuestaVerdad)
            {
                coloresLocosManager.ganadorJugador2 = true;
            }
            else
            {
                coloresLocosManager.ganadorJugador1 = true;
            }
        }
    }
}
