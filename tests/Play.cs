using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a returning player would, and plays the common steps of a round.
/// </summary>
static class Play
{
    /// <summary>
    /// Boots with English and these names already saved, and runs to player selection.
    /// </summary>
    public static void Launch(params string[] _names)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("LanguageSelected", 2);
        for (int i = 0; i < _names.Length; i++)
        {
            PlayerPrefs.SetString("Player" + i, _names[i]);
        }
        Game.Boot();
        Game.Until(() => Engine.loadedScene == "02_PlayerSelection");
    }

    /// <summary>
    /// Launches with Ana and Luis and opens the scene, as a menu button does.
    /// </summary>
    public static T Open<T>(string _scene)
    {
        Launch("Ana", "Luis");
        SceneManager.LoadScene(_scene);
        Game.Frame();
        Assert.Equal(_scene, Engine.loadedScene);
        return Game.Find<T>();
    }

    /// <summary>
    /// Waits for "tap to start", taps, and runs the countdown until the manager's state is _until.
    /// </summary>
    public static void Start(Func<int> _state, int _until = 3)
    {
        Game.Until(() => _state() == 1);
        Game.Frame(true);
        Game.Until(() => _state() == _until);
    }

    /// <summary>
    /// A finger held on the object that moves at most 4 units a frame toward _x, until the object
    /// stands there.
    /// </summary>
    public static void Drag(Transform _body, float _x)
    {
        for (int i = 0; i < 200 && Mathf.Abs(_body.position.x - _x) > 0.5f; i++)
        {
            float step = Math.Clamp(_x - _body.position.x, -4f, 4f);
            Game.Touch(new Vector2(_body.position.x + step, _body.position.y), i == 0 ? TouchPhase.Began : TouchPhase.Moved);
        }
        Assert.True(Mathf.Abs(_body.position.x - _x) <= 0.5f);
    }
}
