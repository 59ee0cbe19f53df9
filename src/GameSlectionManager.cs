/*
 * Menu handlers that each play the click sound through the PoolParticles pool and then load one
 * minigame scene, or return to category selection on Back or Escape. Six games load by scene name
 * through SceneManager, and the guitar game goes through Main.LoadScene with a Main.Scenes value.
 * L_RandomGame picks one of the seven loaders at random.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameSlectionManager : MonoBehaviour
{
    public GameObject buttonSound;
    // Update is called once per frame
    void Update()
    {
        // On Escape the click sound is launched here and again inside Back.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
            Back();
        }
    }
    public void L_FastClicks()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("FastClicks");
    }
    public void L_ThrowBalls()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("TirarPelotas");
    }
    public void L_SpeedReaction()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("VelocidadDeReacción");
    }
    public void L_CrazyColors()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("ColoresLocos");
    }

    public void L_Pong() {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("Pong");
    }

    public void L_Dodge()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("Dodge");
    }
	
	public void L_GuitarHero()
	{
		PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
		Main.instance.LoadScene(Main.Scenes.GuitarHero);
	}

    public void L_RandomGame()
    {
        // The chosen loader launches the click sound again before loading its scene.
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        // The integer Random.Range excludes 200, so values 0 to 199 map to remainders 0 to 6.
        // Remainders 0 to 3 come up 29 times each and 4 to 6 come up 28 times each. For example,
        // 150 gives 3 and loads FastClicks.
        switch (Random.Range(0, 200) % 7)
        {
            case 0:
                L_CrazyColors();
                break;
            case 1:
                L_SpeedReaction();
                break;
            case 2:
                L_ThrowBalls();
                break;
            case 3:
                L_FastClicks();
                break;
            case 4:
                L_Pong();
                break;
            case 5:
                L_Dodge();
                break;
            case 6:
                L_GuitarHero();
                break;
            default:
                L_FastClicks();
                break;
        }
    }
    public void Back()
    {
        PoolParticles.instance.LaunchGameObject(buttonSound, transform.position, transform.rotation);
        SceneManager.LoadScene("03_CategorySelection");
    }
}
