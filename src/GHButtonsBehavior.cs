/*
 * Tracks the note touching a player's button. When a note leaves the trigger, the reference is
 * cleared first, so the manager's tap handler finds no note and deducts a miss penalty during
 * play.
 */
using UnityEngine;

public class GHButtonsBehavior : MonoBehaviour
{
    public GameObject obstacle;

    public bool isPlayerOne;

    public GuitarHeroManager ghManager;

    void Start()
    {
        obstacle = null;
    }

    private void OnTriggerStay(Collider other)
    {
        obstacle = other.gameObject;
    }

    private void OnTriggerExit(Collider other)
    {
        obstacle = null;

        if(isPlayerOne == true)
        {
            ghManager.TapPlayerOne(this);
        }
        else
        {
            ghManager.TapPlayerTwo(this);
        }
    }

}
