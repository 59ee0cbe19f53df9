/*
 * Keeps a sound-effect object alive across scene loads and deactivates it once its AudioSource
 * stops playing.
 */
using UnityEngine;

public class SfxController : MonoBehaviour
{
    AudioSource aSource;

    private void Start()
    {
        DontDestroyOnLoad(this);
        aSource = GetComponent<AudioSource>();
    }

    private void Update()
    {
        if (!aSource.isPlaying)
        {
            gameObject.SetActive(false);
        }
    }



}
