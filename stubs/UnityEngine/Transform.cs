// Stands in for Unity's engine API (UnityEngine.Transform): position in a parent/child tree. The world position
// is the parent's world position plus localPosition; rotation and scale are kept per object, not composed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, which runs localPosition through the parent's rotation and scale, this stub
    /// adds localPosition to the parent's world position unchanged.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 _localPosition;
        internal Quaternion _localRotation = Quaternion.identity;
        internal Vector3 _localScale = Vector3.one;
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();

        public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }

        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.position + _localPosition; }
            set { _localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
        /// <summary>
        /// Unlike Unity, rotation and eulerAngles here are the local rotation and are not combined
        /// with the parents' rotations.
        /// </summary>
        public Quaternion rotation { get { return _localRotation; } set { _localRotation = value; } }
        public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }
        public Vector3 eulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }
        public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent)
            {
                return;
            }
            Vector3 world = position;
            if (_parent != null)
            {
                _parent._children.Remove(this);
            }
            _parent = parent;
            if (parent != null)
            {
                parent._children.Add(this);
            }
            if (worldPositionStays)
            {
                // Only the world position is kept here, while Unity also keeps the world rotation
                // and scale.
                position = world;
            }
            Engine.HierarchyActivationChanged(_gameObject);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t._parent != null)
                {
                    t = t._parent;
                }
                return t;
            }
        }

        public int childCount { get { return _children.Count; } }

        public Transform GetChild(int index) { return _children[index]; }

        /// <summary>The child of that name (a '/' path walks down); null when none.</summary>
        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current._children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(_children).GetEnumerator();
        }

        /// <summary>Moves along the object's own axes (its rotation), as Space.Self does.</summary>
        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.Self && _localRotation != Quaternion.identity)
            {
                // This uses the local rotation, where Unity uses the world rotation.
                translation = _localRotation * translation;
            }
            _localPosition += translation;
        }
    }
}
