// Stand-in for the Unity engine: vectors, rotations, colours and random numbers, with only the
// members the game's scripts call. It is not Unity.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A 2D vector.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static Vector2 up
        {
            get { return new Vector2(0, 1); }
        }

        public static Vector2 down
        {
            get { return new Vector2(0, -1); }
        }

        public static Vector2 left
        {
            get { return new Vector2(-1, 0); }
        }

        public static Vector2 right
        {
            get { return new Vector2(1, 0); }
        }

        public static Vector2 operator +(Vector2 _a, Vector2 _b)
        {
            return new Vector2(_a.x + _b.x, _a.y + _b.y);
        }

        public static Vector2 operator -(Vector2 _a, Vector2 _b)
        {
            return new Vector2(_a.x - _b.x, _a.y - _b.y);
        }

        public static Vector2 operator *(Vector2 _a, float _d)
        {
            return new Vector2(_a.x * _d, _a.y * _d);
        }

        public static Vector2 operator /(Vector2 _a, float _d)
        {
            return new Vector2(_a.x / _d, _a.y / _d);
        }

        public static implicit operator Vector3(Vector2 _v)
        {
            return new Vector3(_v.x, _v.y, 0);
        }

        public static implicit operator Vector2(Vector3 _v)
        {
            return new Vector2(_v.x, _v.y);
        }
    }

    /// <summary>
    /// A 3D vector.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 down
        {
            get { return new Vector3(0, -1, 0); }
        }

        public static Vector3 left
        {
            get { return new Vector3(-1, 0, 0); }
        }

        public static Vector3 right
        {
            get { return new Vector3(1, 0, 0); }
        }

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public static Vector3 operator +(Vector3 _a, Vector3 _b)
        {
            return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
        }

        public static Vector3 operator -(Vector3 _a, Vector3 _b)
        {
            return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z);
        }

        public static Vector3 operator -(Vector3 _a)
        {
            return new Vector3(-_a.x, -_a.y, -_a.z);
        }

        public static Vector3 operator *(Vector3 _a, float _d)
        {
            return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d);
        }

        public static Vector3 operator /(Vector3 _a, float _d)
        {
            return new Vector3(_a.x / _d, _a.y / _d, _a.z / _d);
        }

        /// <summary>
        /// _t is clamped to 0..1.
        /// </summary>
        public static Vector3 Lerp(Vector3 _a, Vector3 _b, float _t)
        {
            _t = Math.Clamp(_t, 0f, 1f);
            return _a + (_b - _a) * _t;
        }
    }

    /// <summary>
    /// A rotation.
    /// </summary>
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float _x, float _y, float _z, float _w)
        {
            x = _x;
            y = _y;
            z = _z;
            w = _w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>
        /// Rotates _z degrees around the z axis, then _x around the x axis, then _y around the y
        /// axis, as Unity does.
        /// </summary>
        public static Quaternion Euler(float _x, float _y, float _z)
        {
            return Axis(new Vector3(0, 1, 0), _y) * Axis(new Vector3(1, 0, 0), _x) * Axis(new Vector3(0, 0, 1), _z);
        }

        static Quaternion Axis(Vector3 _axis, float _degrees)
        {
            double half = _degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(_axis.x * s, _axis.y * s, _axis.z * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion _a, Quaternion _b)
        {
            return new Quaternion(
                _a.w * _b.x + _a.x * _b.w + _a.y * _b.z - _a.z * _b.y,
                _a.w * _b.y - _a.x * _b.z + _a.y * _b.w + _a.z * _b.x,
                _a.w * _b.z + _a.x * _b.y - _a.y * _b.x + _a.z * _b.w,
                _a.w * _b.w - _a.x * _b.x - _a.y * _b.y - _a.z * _b.z);
        }

        public static Vector3 operator *(Quaternion _q, Vector3 _v)
        {
            Quaternion r = _q * new Quaternion(_v.x, _v.y, _v.z, 0) * new Quaternion(-_q.x, -_q.y, -_q.z, _q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    /// <summary>
    /// An RGBA colour, each channel 0 to 1.
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float _r, float _g, float _b, float _a)
        {
            r = _r;
            g = _g;
            b = _b;
            a = _a;
        }

        public Color(float _r, float _g, float _b) : this(_r, _g, _b, 1)
        {
        }

        public static Color red
        {
            get { return new Color(1, 0, 0); }
        }

        public static Color green
        {
            get { return new Color(0, 1, 0); }
        }

        public static Color white
        {
            get { return new Color(1, 1, 1); }
        }

        /// <summary>
        /// Unity prints each channel with three decimals, as RGBA(1.000, 0.000, 0.000, 1.000); this
        /// stub prints the floats as they are.
        /// </summary>
        public override string ToString()
        {
            return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }

    /// <summary>
    /// Stand-in gradient: from one colour at 0 to another at 1.
    /// </summary>
    public class Gradient
    {
        /// <summary>
        /// Unity's Gradient holds colour and alpha keys, not start and end fields; this stub only
        /// blends linearly between two colours.
        /// </summary>
        public Color start = Color.white;
        public Color end = Color.white;

        public Color Evaluate(float _time)
        {
            float t = Math.Clamp(_time, 0f, 1f);
            return new Color(start.r + (end.r - start.r) * t, start.g + (end.g - start.g) * t, start.b + (end.b - start.b) * t, start.a + (end.a - start.a) * t);
        }
    }

    /// <summary>
    /// Number helpers.
    /// </summary>
    public static class Mathf
    {
        public static float Abs(float _f)
        {
            return Math.Abs(_f);
        }

        public static int Max(int _a, int _b)
        {
            return Math.Max(_a, _b);
        }
    }

    /// <summary>
    /// Random numbers; InitState makes a run repeatable.
    /// </summary>
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int _seed)
        {
            generator = new System.Random(_seed);
        }

        /// <summary>
        /// _min included, _max excluded; _min when the range is empty.
        /// </summary>
        public static int Range(int _min, int _max)
        {
            return _max <= _min ? _min : generator.Next(_min, _max);
        }

        /// <summary>
        /// Both ends included.
        /// </summary>
        public static float Range(float _min, float _max)
        {
            return _min + (_max - _min) * (generator.Next(16777217) / 16777216f);
        }
    }
}
