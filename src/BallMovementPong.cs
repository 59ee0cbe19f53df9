/*
 * Moves the Pong ball each frame once start is set, and reacts to trigger contacts by object name.
 * The paddles "Player1" and "Player2" flip the vertical direction and speed the ball up, and the
 * walls "Left" and "Right" flip the horizontal direction. "Top" or "Bottom" end the round.
 * PongManager sets start when its countdown ends. On an end contact the ball flags the winner on
 * PongManager, sets its nextState to 4 and destroys itself.
 */
using UnityEngine;

public class BallMovementPong : MonoBehaviour
{
    /// <summary>
    /// up and left pick the sign of movement on each axis, and the ball starts moving up and left.
    /// </summary>
    bool up, left;
    /// <summary>
    /// Horizontal speed stays 0 until the first paddle hit, so the opening run is straight along y.
    /// </summary>
    float lateralSpeed;
    public float speed, maxSpeed; 

    public bool start;
    
    public GameObject explosion, sfxImpact, sfxExplosion;

    public ParticleSystem impact;

    PongManager pm;

    //When the game begins
    void Start()
    {
        up = left = true;
        lateralSpeed = 0;
        start = false;
        // Start overwrites any speed set in the Inspector with 100, while maxSpeed keeps its
        // Inspector value.
        speed = 100f;
        pm = GameObject.Find("PongManager").GetComponent<PongManager>();
    }

    // Method that is called every frame 
    void Update()
    {
        if (start) {

            // Vertical and lateral moves are separate Translate calls in local space, each scaled
            // by deltaTime so the speeds are units per second.
            if (up) {
                transform.Translate(Vector3.up * Time.deltaTime * speed);
            } else
            {
                transform.Translate(-Vector3.up * Time.deltaTime * speed);
            }
            if (left) {
                transform.Translate(Vector3.left * Time.deltaTime * lateralSpeed);
            } else
            {
                transform.Translate(-Vector3.left * Time.deltaTime * lateralSpeed);
            }
        }
    }

	// Method that is called when there's a collision
	void OnTriggerEnter(Collider other)
	{

        // The direction check makes a paddle count only when the ball is heading toward it, so a
        // second trigger while leaving does not flip the direction back.
        if (other.transform.name == "Player1" && up == false) {
            other.GetComponent<PlayPistonAnimation>().PlayPistonAnim();
            up = true;
            // Speed grows 7.5 per paddle hit until it reaches maxSpeed and can pass it by one
            // step. For example, from 100 with maxSpeed 120, hits give 107.5, 115 and 122.5, and
            // then it stays.
            if (speed < maxSpeed) {
                speed += 7.5f;
            }
            // Each paddle hit draws a new lateral speed between 35 and 85 and leaves the
            // horizontal direction as it was.
            lateralSpeed = Random.Range(35f,85f);
            PoolParticles.instance.LaunchParticles(impact, transform.position);
            // The sound prefab is spawned at its own stored position, not at the ball.
            PoolParticles.instance.LaunchGameObject(sfxImpact, sfxImpact.transform.position, sfxImpact.transform.rotation);
        }
        if (other.transform.name == "Player2" && up == true) {
            other.GetComponent<PlayPistonAnimation>().PlayPistonAnim();
            up = false;
            if (speed < maxSpeed) {
                speed += 7.5f;
            }
            lateralSpeed = Random.Range(35f, 85f);
            PoolParticles.instance.LaunchParticles(impact, transform.position);
            PoolParticles.instance.LaunchGameObject(sfxImpact, sfxImpact.transform.position, sfxImpact.transform.rotation);
        }
        if (other.transform.name == "Left" && left == true) {
            left = false;
            PoolParticles.instance.LaunchParticles(impact, transform.position);
            PoolParticles.instance.LaunchGameObject(sfxImpact, sfxImpact.transform.position, sfxImpact.transform.rotation);
        }
        if (other.transform.name == "Right" && left == false) {
            left = true;
            PoolParticles.instance.LaunchParticles(impact, transform.position);
            PoolParticles.instance.LaunchGameObject(sfxImpact, sfxImpact.transform.position, sfxImpact.transform.rotation);
        }
        // Reaching "Top" credits player one, and "Bottom" below credits player two.
        if (other.transform.name == "Top") {
            // Clearing start stops movement, because Destroy only takes effect after this frame.
            start = false;
            // The explosion is a separate instance, slowed to 0.4 simulation speed on every child
            // particle system, and removed after 5 seconds whatever happens to the ball.
            GameObject go = Instantiate(explosion, transform.position, explosion.transform.rotation);
            PoolParticles.instance.LaunchGameObject(sfxExplosion, sfxExplosion.transform.position, sfxExplosion.transform.rotation);
            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem t in particles) {
                var m = t.main;
                m.simulationSpeed = 0.4f;
            }
            Destroy(go, 5f);

            // This flag chooses the branch in PongManager state 4, which it enters on its next
            // Update.
            pm.ganadorJugador1 = true;

            pm.nextState = 4;

            Destroy(gameObject);
        }
        if (other.transform.name == "Bottom") {
            start = false;
            GameObject go = Instantiate(explosion, transform.position, explosion.transform.rotation);
            PoolParticles.instance.LaunchGameObject(sfxExplosion, sfxExplosion.transform.position, sfxExplosion.transform.rotation);
            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem t in particles) {
                var m = t.main;
                m.simulationSpeed = 0.4f;
            }
            Destroy(go, 5f);
            pm.ganadorJugador2 = true;

            pm.nextState = 4;

            Destroy(gameObject);
        }
    }
}
