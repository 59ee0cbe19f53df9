/*
 * Reports a hit by an Obstacle-tagged collider to DodgeManager, naming the other player as winner.
 */
using UnityEngine;

public class DodgePlayerController : MonoBehaviour
{
    public bool isPlayerOne;

    public DodgeManager dodgeManager;

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Obstacle")
        {
            dodgeManager.SetWinnerPlayer(!isPlayerOne);
        }
    }
}
