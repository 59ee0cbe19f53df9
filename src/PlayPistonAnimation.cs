/*
 * Sets the "Hit" trigger on the assigned Animator whenever PlayPistonAnim is called.
 */
using UnityEngine;

public class PlayPistonAnimation : MonoBehaviour
{
    public Animator animator;

     public void PlayPistonAnim()
     {
         animator.SetTrigger("Hit");
     }
}
