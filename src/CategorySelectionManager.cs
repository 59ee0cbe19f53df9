/*
 * Lets players toggle four challenge categories, stored as flags on the shared Main object, and
 * moves on to game selection only when at least one is on. Update re-reads the flags every frame,
 * so the indicator objects and the warning text always follow Main. The toggle buttons only flip
 * flags and rely on that refresh. Escape and Back both return to player selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CategorySelectionManager : MonoBehaviour
{
    public GameObject t_drunk, t_erotic, t_hit, t_crazy;
    public GameObject text, buttonSound;
    public Main main;
    public bool valido;
    // Start is called before the first frame update
    void Start()
    {
        // Main must exist as an object named "Main", because every method here reads or writes its
        // flags.
        main = GameObject.Find("Main").GetComponent<Main>();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }
        // valido is recomputed each frame from the four flags, and Continue relies on that value.
        if (main.c_drunk || main.c_crazy || main.c_erotic || main.c_hit)
        {
            valido = true;
        } else 
        {
            valido = false;
        }
        // text is the warning shown while no category is chosen.
        if (valido)
        {
            text.SetActive(false);
        }
        else
        {
            text.SetActive(true);
        }
        if (main.c_drunk)
        {
            t_drunk.SetActive(true);
        }
        else
        {
            t_drunk.SetActive(false);
        }

        if (main.c_erotic)
        {
            t_erotic.SetActive(true);
        }
        else
        {
            t_erotic.SetActive(false);
        }

        if (main.c_hit)
        {
            t_hit.SetActive(true);
        }
        else
        {
            t_hit.SetActive(false);
        }

        if (main.c_crazy)
        {
            t_crazy.SetActive(true);
        }
        else
        {
            t_crazy.SetActive(false);
        }
    }
    public void Continue()
    {
        // The click sound plays even when Continue does nothing because no category is selected.
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (valido)
        {
            SceneManager.LoadScene("04_GameSelection");
        }
    }
    public void Back()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("02_PlayerSelection");
    }
    public void A_Drunk()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        // Each A_ method flips one flag from true to false or false to true, and the indicator
        // changes on the next Update.
        if (main.c_drunk)
        {
            main.c_drunk = false;
        }
        else
        {
            main.c_drunk = true;
        }
    }
    public void A_Erotic()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (main.c_erotic)
        {
            main.c_erotic = false;
        }
        else
        {
            main.c_erotic = true;
        }
    }
    public void A_Hit()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (main.c_hit)
        {
            main.c_hit = false;
        }
        else
        {
            main.c_hit = true;
        }
    }
    public void A_Crazy()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        if (main.c_crazy)
        {
            main.c_crazy = false;
        }
        else
        {
            main.c_crazy = true;
        }
    }
}
