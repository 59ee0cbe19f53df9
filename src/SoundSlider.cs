/*
 * Keeps a UI slider in step with the shared music volume, reading it on Awake and writing it
 * through SetVolume.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundSlider : MonoBehaviour {

    public Slider soundSlider;

    private void Awake()
    {
        // Needs Main.musicManager already assigned, which holds once Main has woken in an earlier
        // scene.
        GetVolume();
    }

    public void SetVolume()
    {
        Main.musicManager.SetVolume(soundSlider.value);
    }

    public void GetVolume()
    {
        soundSlider.value = Main.musicManager.soundVolume;
    }
}
