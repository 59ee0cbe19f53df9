// Stand-in for the Unity engine: objects, components and the transform hierarchy, with only the
// members the game's scripts call and the few the host needs. It is not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool IsDestroyed
        {
            get { return destroyed; }
        }

        public static bool operator ==(Object _a, Object _b)
        {
            bool aNull = ReferenceEquals(_a, null) || _a.IsDestroyed;
            bool bNull = ReferenceEquals(_b, null) || _b.IsDestroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        public override bool Equals(object _other)
        {
            return base.Equals(_other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones the object's GameObject with its children and components, names the copy
        /// "name(Clone)" and places it in the scene; returns the copy's counterpart of _original.
        /// </summary>
        public static T Instantiate<T>(T _original, Vector3 _position, Quaternion _rotation) where T : Object
        {
            GameObject source = _original is Component component ? component.gameObject : (GameObject)(Object)_original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Engine.Clone(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = _position;
            copy.transform.rotation = _rotation;
            Engine.Activate(copy);
            return (T)map[_original];
        }

        public static void Destroy(Object _obj)
        {
            Engine.Destroy(_obj, 0);
        }

        public static void Destroy(Object _obj, float _t)
        {
            Engine.Destroy(_obj, _t);
        }

        public static void DontDestroyOnLoad(Object _target)
        {
            GameObject target = _target is Component component ? component.gameObject : (GameObject)_target;
            target.persistent = true;
        }

        /// <summary>
        /// Every component of type T on active objects in the scene, in creation order.
        /// </summary>
        public static T[] FindObjectsOfType<T>()
        {
            List<T> found = new List<T>();
            foreach (GameObject g in Engine.objects.ToArray())
            {
                if (g.inScene && g.activeInHierarchy)
                {
                    foreach (Component c in g.components)
                    {
                        if (c is T t)
                        {
                            found.Add(t);
                        }
                    }
                }
            }
            return found.ToArray();
        }
    }

    /// <summary>
    /// An object in the scene, or a prefab when its root was made by Engine.MakePrefab.
    /// </summary>
    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool persistent;
        internal bool prefab;

        public GameObject(string _name)
        {
            name = _name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool inScene
        {
            get
            {
                Transform root = transform;
                while (root.parent != null)
                {
                    root = root.parent;
                }
                return !destroyed && !root.gameObject.prefab;
            }
        }

        public void SetActive(bool _value)
        {
            bool wasActive = activeInHierarchy;
            active = _value;
            if (!wasActive && activeInHierarchy)
            {
                Engine.Activate(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (inScene && activeInHierarchy)
            {
                component.OnActivate();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        /// <summary>
        /// Calls the method of that name, private ones included, on every script of this active
        /// object, passing _value when the method takes a parameter.
        /// </summary>
        public void SendMessage(string _methodName, object _value = null)
        {
            if (!inScene || !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    Engine.Invoke(behaviour, _methodName, _value);
                }
            }
        }

        public static GameObject Find(string _name)
        {
            foreach (GameObject g in Engine.objects)
            {
                if (g.name == _name && g.inScene && g.activeInHierarchy)
                {
                    return g;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string _tag)
        {
            return Engine.objects.FindAll(g => g.tag == _tag && g.inScene && g.activeInHierarchy).ToArray();
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        internal override bool IsDestroyed
        {
            get { return destroyed || gameObject.destroyed; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        /// <summary>
        /// Called when the component is added to an active object or its object turns active.
        /// </summary>
        internal virtual void OnActivate()
        {
        }

        internal virtual Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }
    }

    /// <summary>
    /// A game script: the engine sends it Awake, OnEnable, Start and Update by name.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        internal override void OnActivate()
        {
            Engine.Enable(this);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    /// <summary>
    /// Position, rotation and parent. A child's position is its parent's position plus its
    /// localPosition; parents' rotations and scales are not applied.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// The size of the object's collider box.
        /// </summary>
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Translate(Vector3 _translation)
        {
            Translate(_translation, Space.Self);
        }

        public void Translate(Vector3 _translation, Space _relativeTo)
        {
            position = position + (_relativeTo == Space.Self ? rotation * _translation : _translation);
        }

        /// <summary>
        /// Keeps the world position, as Unity does.
        /// </summary>
        public void SetParent(Transform _parent)
        {
            Vector3 worldPosition = position;
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = _parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            position = worldPosition;
        }

        public Transform Find(string _name)
        {
            return children.Find(t => t.name == _name);
        }
    }
}
