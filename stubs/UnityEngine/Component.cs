// Stands in for Unity's engine API (UnityEngine.Component, Behaviour, MonoBehaviour): parts of a GameObject,
// with Unity 4's shortcut properties, look-ups, messages and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        // Engine state; never copied by Instantiate.
        internal GameObject _gameObject;
        internal bool _awoken;
        internal bool _pendingAwake;
        internal bool _onEnableSent;
        internal bool _started;

        internal override string GetName() { return (object)_gameObject != null ? _gameObject.name : ""; }
        internal override void SetName(string value) { if ((object)_gameObject != null) { _gameObject.name = value; } }

        /// <summary>Whether the component counts as enabled (Behaviours, Colliders and Renderers can be switched off).</summary>
        internal virtual bool IsEnabledFlag { get { return true; } }

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return (object)_gameObject != null ? _gameObject._transform : null; } }
        public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }

        public Renderer renderer { get { return _gameObject.renderer; } }
        public Collider collider { get { return _gameObject.collider; } }
        public Rigidbody rigidbody { get { return _gameObject.rigidbody; } }
        public Camera camera { get { return _gameObject.camera; } }
        public AudioSource audio { get { return _gameObject.audio; } }

        public bool CompareTag(string tag) { return _gameObject.CompareTag(tag); }

        public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public Component[] GetComponents(Type type) { return _gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
        public Component GetComponentInChildren(Type type) { return _gameObject.GetComponentInChildren(type); }
        public T GetComponentInChildren<T>() { return _gameObject.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return _gameObject.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return _gameObject.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return _gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { _gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { _gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { _gameObject.SendMessage(methodName, value, options); }

        public void BroadcastMessage(string methodName) { _gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { _gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { _gameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { _gameObject.BroadcastMessage(methodName, parameter, options); }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        internal override bool IsEnabledFlag { get { return _enabled; } }

        /// <summary>Switching sends OnEnable/OnDisable when the object is active; a disabled script gets no Update.</summary>
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                Engine.SyncEnabled(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine's first part now and the rest frame by frame; null when the object is inactive.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        /// <summary>Starts this script's IEnumerator method of that name (public or private, most derived first).</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            return Engine.StartCoroutine(this, methodName, null, false);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return Engine.StartCoroutine(this, methodName, value, true);
        }

        /// <summary>Stops the coroutines this script started by that method name.</summary>
        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, methodName, null);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutines(this, null, routine);
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this, null, null);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
