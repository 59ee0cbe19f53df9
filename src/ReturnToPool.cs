/*
 * Deactivates its particle system's object once playback stops, so PoolParticles can reuse it.
 */
using UnityEngine;

public class ReturnToPool : MonoBehaviour
{
    ParticleSystem pSystem;

    void Awake()
    {
        pSystem = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        if (!pSystem.isPlaying)
        {
            pSystem.gameObject.SetActive(false);
        }
    }
}
