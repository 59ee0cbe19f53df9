/*
 * Stores the music volume and applies it to the AudioSource on the same GameObject; Main publishes
 * it statically so sliders can change it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour {

    public AudioSource audioSource;
    public float soundVolume;

    void Start () {
        audioSource = GetComponent<AudioSource>();

        soundVolume = 1;
        audioSource.volume = soundVolume;
    }

    public void SetVolume(float _volume)
    {
        soundVolume = _volume;
        audioSource.volume = soundVolume;
    }

}
