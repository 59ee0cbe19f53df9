// Stand-in for the Unity engine: the components the game's scripts use (sound, particles, animator,
// renderer, colliders, 2D bodies, camera and raycasts), with only the members they call. It is not
// Unity: nothing is drawn or heard, and no physics runs beyond moving 2D bodies by their velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in base of AudioSource and ParticleSystem: plays from the moment its object turns
    /// active, for length seconds of frame time, or until Stop.
    /// </summary>
    public abstract class Playback : Component
    {
        public float length = 1;
        internal float elapsed;
        bool stopped;

        public bool isPlaying
        {
            get { return !stopped && elapsed < length; }
        }

        public void Stop()
        {
            stopped = true;
        }

        internal override void OnActivate()
        {
            elapsed = 0;
            stopped = false;
        }
    }

    /// <summary>
    /// A sound; only its volume and whether it still plays.
    /// </summary>
    public class AudioSource : Playback
    {
        public float volume = 1;
    }

    /// <summary>
    /// A particle effect; only whether it still plays and its simulation speed.
    /// </summary>
    public class ParticleSystem : Playback
    {
        internal float simulationSpeed = 1;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        /// <summary>
        /// A handle on the system's settings: setting through a copy changes the system.
        /// </summary>
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem _system)
            {
                system = _system;
            }

            public float simulationSpeed
            {
                get { return system.simulationSpeed; }
                set { system.simulationSpeed = value; }
            }
        }
    }

    /// <summary>
    /// Keeps the triggers and bools it is given.
    /// </summary>
    public class Animator : Component
    {
        public readonly List<string> triggers = new List<string>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetTrigger(string _name)
        {
            triggers.Add(_name);
        }

        public void SetBool(string _name, bool _value)
        {
            bools[_name] = _value;
        }

        public bool GetBool(string _name)
        {
            return bools.TryGetValue(_name, out bool value) && value;
        }
    }

    /// <summary>
    /// Holds a material; draws nothing.
    /// </summary>
    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>
    /// A colour to draw with.
    /// </summary>
    public class Material : Object
    {
        public Color color = Color.white;

        internal Material()
        {
        }

        public Material(Material _source)
        {
            color = _source.color;
        }
    }

    /// <summary>
    /// A box centred on the object's position, as large as its localScale. Raycasts hit it;
    /// triggers are the host's to send.
    /// </summary>
    public class Collider : Component
    {
    }

    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    /// <summary>
    /// A 2D body with no gravity: each frame it moves by velocity times deltaTime.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 _force, ForceMode2D _mode)
        {
            velocity = velocity + (_mode == ForceMode2D.Impulse ? _force : _force * Time.deltaTime);
        }
    }

    /// <summary>
    /// Looks along +z; screen and world x, y are the same.
    /// </summary>
    public class Camera : Component
    {
        /// <summary>
        /// The first active camera in the scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera[] cameras = FindObjectsOfType<Camera>();
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        public Ray ScreenPointToRay(Vector3 _position)
        {
            return new Ray(new Vector3(_position.x, _position.y, transform.position.z), Vector3.forward);
        }

        /// <summary>
        /// The point _position.z units in front of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 _position)
        {
            return new Vector3(_position.x, _position.y, transform.position.z + _position.z);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 _origin, Vector3 _direction)
        {
            origin = _origin;
            direction = _direction;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    /// <summary>
    /// Raycasts against the colliders' boxes.
    /// </summary>
    public static class Physics
    {
        /// <summary>
        /// The nearest active collider on a layer of _layerMask whose box the ray crosses within
        /// _maxDistance.
        /// </summary>
        public static bool Raycast(Ray _ray, out RaycastHit _hit, float _maxDistance = float.PositiveInfinity, int _layerMask = -1)
        {
            _hit = new RaycastHit();
            float nearest = _maxDistance;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if ((_layerMask & (1 << c.gameObject.layer)) == 0)
                {
                    continue;
                }
                Vector3 centre = c.transform.position;
                Vector3 half = c.transform.localScale * 0.5f;
                float near = 0;
                float far = nearest;
                if (Slab(_ray.origin.x, _ray.direction.x, centre.x, half.x, ref near, ref far)
                    && Slab(_ray.origin.y, _ray.direction.y, centre.y, half.y, ref near, ref far)
                    && Slab(_ray.origin.z, _ray.direction.z, centre.z, half.z, ref near, ref far)
                    && (_hit.transform == null || near < nearest))
                {
                    nearest = near;
                    _hit.transform = c.transform;
                }
            }
            return _hit.transform != null;
        }

        static bool Slab(float _origin, float _direction, float _centre, float _half, ref float _near, ref float _far)
        {
            if (Math.Abs(_direction) < 1e-6f)
            {
                return Math.Abs(_origin - _centre) <= _half;
            }
            float t1 = (_centre - _half - _origin) / _direction;
            float t2 = (_centre + _half - _origin) / _direction;
            _near = Math.Max(_near, Math.Min(t1, t2));
            _far = Math.Min(_far, Math.Max(t1, t2));
            return _near <= _far;
        }
    }

    /// <summary>
    /// A UI element's size.
    /// </summary>
    public class RectTransform : Component
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
