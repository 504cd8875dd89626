// Stands in for Unity's engine API (UnityEngine.GameObject): a named, tagged object holding components,
// active or not, with the component look-ups, messages and searches the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the object's components in a list and answers the look-ups by scanning it in the order
    /// they were added, skipping those flagged destroyed. Registration, Awake/OnEnable, messages,
    /// child searches and name searches are handed to Engine. The Transform is added first by the
    /// constructor, without activation, and AddComponentInternal then returns that same Transform
    /// for any later request for one.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal Transform _transform;
        internal bool _activeSelf = true;
        internal bool _isAsset;
        internal bool _persistent;
        private string _objectName;
        private string _tag = "Untagged";
        private int _layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            _objectName = name ?? "";
            Engine.RegisterObject(this);
            _transform = (Transform)AddComponentInternal(typeof(Transform), false);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        internal override string GetName() { return _objectName; }
        internal override void SetName(string value) { _objectName = value ?? ""; }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return _tag; } set { _tag = value ?? "Untagged"; } }
        /// <summary>
        /// Any int is stored here, while Unity accepts only layers 0 to 31 and logs an error
        /// otherwise.
        /// </summary>
        public int layer { get { return _layer; } set { _layer = value; } }

        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
        public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
        public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
        public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = _transform != null ? _transform._parent : null;
                return _activeSelf && (parent == null || parent._gameObject.activeInHierarchy);
            }
        }

        /// <summary>Activating sends Awake (first time) and OnEnable; deactivating sends OnDisable and stops coroutines.</summary>
        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            _activeSelf = value;
            Engine.HierarchyActivationChanged(this);
        }

        /// <summary>
        /// An undefined tag simply compares unequal in this stub, whereas Unity logs an error for
        /// it.
        /// </summary>
        public bool CompareTag(string tag) { return _tag == tag; }

        #region Components

        public Component AddComponent(Type componentType)
        {
            return AddComponentInternal(componentType, true);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds the component type of that name (looked up in the loaded assemblies); null when none.</summary>
        public Component AddComponent(string className)
        {
            Type t = Engine.FindComponentType(className);
            if (t == null)
            {
                Debug.LogError("AddComponent: class '" + className + "' not found");
                return null;
            }
            return AddComponent(t);
        }

        internal Component AddComponentInternal(Type componentType, bool activate)
        {
            return AddComponentInternal(componentType, activate, true);
        }

        /// <summary>Adds the component (first its [RequireComponent] types when asked); activate sends Awake/OnEnable as Unity does.</summary>
        internal Component AddComponentInternal(Type componentType, bool activate, bool requirements)
        {
            if (componentType == typeof(Transform) && _transform != null)
            {
                return _transform;
            }
            object[] required = requirements ? componentType.GetCustomAttributes(typeof(RequireComponent), true) : new object[0];
            foreach (RequireComponent req in required)
            {
                foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (needed != null && GetComponent(needed) == null)
                    {
                        AddComponentInternal(needed, activate);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c._gameObject = this;
            _components.Add(c);
            Engine.RegisterComponent(c);
            if (activate)
            {
                Engine.Activate(c);
            }
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in _components)
            {
                if (!c._destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in _components)
            {
                if (!c._destroyed && c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (Component c in _components)
            {
                if (!c._destroyed && type.IsInstanceOfType(c))
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in _components)
            {
                if (!c._destroyed && c is T)
                {
                    found.Add((T)(object)c);
                }
            }
            return found.ToArray();
        }

        public Component GetComponentInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            Engine.CollectInChildren(this, type, false, found, true);
            return found.Count > 0 ? found[0] : null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            Engine.CollectInChildren(this, type, includeInactive, found, false);
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> found = new List<Component>();
            Engine.CollectInChildren(this, typeof(T), includeInactive, found, false);
            T[] result = new T[found.Count];
            for (int i = 0; i < found.Count; i++)
            {
                result[i] = (T)(object)found[i];
            }
            return result;
        }

        #endregion

        #region Messages

        public void SendMessage(string methodName) { Engine.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Engine.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(this, methodName, null, false, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, value, true, options); }

        public void BroadcastMessage(string methodName) { Engine.BroadcastMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { Engine.BroadcastMessage(this, methodName, parameter, true, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { Engine.BroadcastMessage(this, methodName, null, false, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { Engine.BroadcastMessage(this, methodName, parameter, true, options); }

        #endregion

        #region Searches

        /// <summary>The first live, active object of that name; a name with '/' is a path from a root.</summary>
        public static GameObject Find(string name)
        {
            return Engine.FindByName(name);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws a
        /// UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (go._tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws
        /// a UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (go._tag == tag && go.activeInHierarchy)
                {
                    found.Add(go);
                }
            }
            return found.ToArray();
        }

        #endregion
    }
}
