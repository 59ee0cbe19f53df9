// Stand-in for the Unity engine: input, time, screen, application, saved preferences. It is not
// Unity: the host sets each frame's input through Engine.SetInput.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum Space
    {
        World,
        Self
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    /// <summary>
    /// A finger on the screen.
    /// </summary>
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;

        public Touch(TouchPhase _phase, Vector2 _position)
        {
            phase = _phase;
            position = _position;
        }
    }

    /// <summary>
    /// This frame's input, as the host set it; a button or key is "down" in the frame it is first
    /// held.
    /// </summary>
    public static class Input
    {
        internal static State next = new State(false, new Touch[0]);
        internal static State current = next;
        internal static State last = next;

        internal class State
        {
            public readonly bool mouse;
            public readonly Touch[] touches;
            public readonly HashSet<KeyCode> keys;

            public State(bool _mouse, Touch[] _touches, params KeyCode[] _keys)
            {
                mouse = _mouse;
                touches = _touches;
                keys = new HashSet<KeyCode>(_keys);
            }
        }

        public static bool GetKey(KeyCode _key)
        {
            return current.keys.Contains(_key);
        }

        public static bool GetKeyDown(KeyCode _key)
        {
            return current.keys.Contains(_key) && !last.keys.Contains(_key);
        }

        public static bool GetMouseButton(int _button)
        {
            return _button == 0 && current.mouse;
        }

        public static bool GetMouseButtonDown(int _button)
        {
            return _button == 0 && current.mouse && !last.mouse;
        }

        public static int touchCount
        {
            get { return current.touches.Length; }
        }

        public static Touch[] touches
        {
            get { return current.touches; }
        }

        public static Touch GetTouch(int _index)
        {
            return current.touches[_index];
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// A portrait phone screen unless the host sets another size.
    /// </summary>
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    /// <summary>
    /// Records the URLs and quits asked for, and prints a line for each.
    /// </summary>
    public static class Application
    {
        public static readonly List<string> openedUrls = new List<string>();
        public static int quitRequests;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static void OpenURL(string _url)
        {
            openedUrls.Add(_url);
            Console.WriteLine("Application.OpenURL: " + _url);
        }

        public static void Quit()
        {
            quitRequests++;
            Console.WriteLine("Application.Quit");
        }
    }

    /// <summary>
    /// Saved preferences, kept in memory.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string _key)
        {
            return values.TryGetValue(_key, out object value) && value is string s ? s : string.Empty;
        }

        public static void SetString(string _key, string _value)
        {
            values[_key] = _value;
        }

        public static int GetInt(string _key)
        {
            return values.TryGetValue(_key, out object value) && value is int i ? i : 0;
        }

        public static void SetInt(string _key, int _value)
        {
            values[_key] = _value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
