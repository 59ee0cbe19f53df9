using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared pool of particle systems and GameObjects, reached through the static instance.
/// </summary>
public class PoolParticles : MonoBehaviour {
    public static PoolParticles instance;
    public List<ParticleSystem> pool = new List<ParticleSystem>();
    public List<GameObject> poolGO = new List<GameObject>();

    /// <summary>
    /// Keeps the first instance, and DontDestroyOnLoad carries it and its pooled children across
    /// scene loads.
    /// </summary>
    private void Awake()
    {
        //La primera vez que se carga el juego lo guarda como "instance"
        //Cada vez que se carga el juego o se vuelve al menu, si "instance" no es "null"
        //destruye el objeto que ha intentado cargar
        //haciendo que solo haya un "PoolParticles"(instance) en todo el rato que se buscará
        //mediante la variable "instance"
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Returns an inactive clone of the prefab moved to position, or a new clone when none is free.
    /// The pool has no size cap.
    /// </summary>
    public ParticleSystem LaunchParticles(ParticleSystem prefab, Vector3 position)
    {
        for (int i = 0; i < pool.Count; i++)
        {
            // Instantiate names clones "<prefab>(Clone)", so renaming a pooled object stops it
            // from being reused. Inactive means free.
            if(pool[i].name == prefab.name + "(Clone)" && !pool[i].gameObject.activeSelf)
            {
                ParticleSystem ptc = pool[i];
                // A reused particle system keeps its current rotation, and only its position is
                // reset.
                ptc.gameObject.SetActive(true);
                ptc.transform.position = position;
                return ptc;
            }
        }

        //En el caso de que no esté en la pool la añadimos a esta
        ParticleSystem clone = Instantiate(prefab, position, prefab.transform.rotation);
        pool.Add(clone);
        // Parenting to the pool keeps clones alive across scene loads along with the pool.
        clone.transform.SetParent(this.transform);
        return clone;
    }

    /// <summary>
    /// Same as LaunchParticles for plain GameObjects, but a reused object also gets the new
    /// rotation.
    /// </summary>
    public GameObject LaunchGameObject(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        for (int i = 0; i < poolGO.Count; i++)
        {
            if (poolGO[i].name == prefab.name + "(Clone)" && !poolGO[i].activeSelf)
            {
                GameObject go = poolGO[i];
                go.SetActive(true);
                go.transform.position = position;
                go.transform.rotation = rotation;
                return go;
            }
        }

        //En el caso de que no esté en la pool la añadimos a esta
        GameObject clone = Instantiate(prefab, position, rotation);
        poolGO.Add(clone);
        clone.transform.SetParent(this.transform);
        return clone;
    }
}
