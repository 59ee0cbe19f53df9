// The engine's part that Unity plays on a phone: the boot objects, the frames with their input,
// and the triggers between colliders, which the stand-in engine leaves to its host.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boots the game and runs its frames, as Unity does on a phone.
/// </summary>
public static class Game
{
    public const float frameTime = 1f / 60;

    static List<KeyValuePair<Collider, Collider>> touching = new List<KeyValuePair<Collider, Collider>>();

    /// <summary>
    /// Starts over with the boot objects: "Main" and "PoolParticles". The first frame runs
    /// Main.Start, which loads the first scene.
    /// </summary>
    public static void Boot()
    {
        Engine.Reset();
        touching.Clear();
        Scenes.Register();
        GameObject main = new GameObject("Main");
        main.AddComponent<AudioSource>();
        main.AddComponent<MusicManager>();
        main.AddComponent<Main>();
        main.AddComponent<TextManager>();
        new GameObject("PoolParticles").AddComponent<PoolParticles>();
    }

    /// <summary>
    /// One frame with that input, then the triggers; prints each scene as it loads.
    /// </summary>
    public static void Frame(bool _mouseButton = false, Touch[] _touches = null, KeyCode _key = KeyCode.None)
    {
        string scene = Engine.loadedScene;
        Engine.SetInput(_mouseButton, _touches ?? new Touch[0], _key);
        Engine.RunFrame(frameTime);
        SendTriggers();
        if (Engine.loadedScene != scene)
        {
            Console.WriteLine("Scene: " + Engine.loadedScene);
        }
    }

    /// <summary>
    /// A finger on one point of the screen for one frame.
    /// </summary>
    public static void Touch(Vector2 _position, TouchPhase _phase)
    {
        Frame(false, new[] { new Touch(_phase, _position) });
    }

    /// <summary>
    /// Runs frames until _done holds; throws after _seconds of frame time.
    /// </summary>
    public static void Until(Func<bool> _done, float _seconds = 60)
    {
        for (float time = 0; !_done(); time += frameTime)
        {
            if (time > _seconds)
            {
                throw new TimeoutException("Still waiting after " + _seconds + " s in " + Engine.loadedScene);
            }
            Frame();
        }
    }

    /// <summary>
    /// The first active script of type T in the scene.
    /// </summary>
    public static T Find<T>()
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : default(T);
    }

    /// <summary>
    /// Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit to both colliders of each pair whose
    /// boxes overlap, as Unity's physics does. A collider that turns inactive gets no exit.
    /// </summary>
    static void SendTriggers()
    {
        Collider[] colliders = UnityEngine.Object.FindObjectsOfType<Collider>();
        List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>>();
        for (int i = 0; i < colliders.Length; i++)
        {
            for (int j = i + 1; j < colliders.Length; j++)
            {
                if (Overlap(colliders[i].transform, colliders[j].transform))
                {
                    now.Add(new KeyValuePair<Collider, Collider>(colliders[i], colliders[j]));
                }
            }
        }
        foreach (KeyValuePair<Collider, Collider> pair in now)
        {
            if (!touching.Contains(pair))
            {
                Send("OnTriggerEnter", pair);
            }
            Send("OnTriggerStay", pair);
        }
        foreach (KeyValuePair<Collider, Collider> pair in touching)
        {
            if (!now.Contains(pair) && pair.Key != null && pair.Value != null && pair.Key.gameObject.activeInHierarchy && pair.Value.gameObject.activeInHierarchy)
            {
                Send("OnTriggerExit", pair);
            }
        }
        touching = now;
    }

    static void Send(string _message, KeyValuePair<Collider, Collider> _pair)
    {
        _pair.Key.gameObject.SendMessage(_message, _pair.Value);
        _pair.Value.gameObject.SendMessage(_message, _pair.Key);
    }

    static bool Overlap(Transform _a, Transform _b)
    {
        Vector3 distance = _a.position - _b.position;
        Vector3 size = (_a.localScale + _b.localScale) / 2;
        return Mathf.Abs(distance.x) < size.x && Mathf.Abs(distance.y) < size.y && Mathf.Abs(distance.z) < size.z;
    }
}
