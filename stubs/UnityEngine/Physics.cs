// Stands in for Unity's engine API (UnityEngine.Collider, BoxCollider, Rigidbody, Physics): box bounds around the
// object's position, a raycast along z through a screen/world point, and trigger contacts (see Engine).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        private bool _enabled = true;
        private bool _isTrigger;

        internal override bool IsEnabledFlag { get { return _enabled; } }

        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        public bool isTrigger { get { return _isTrigger; } set { _isTrigger = value; } }

        /// <summary>A point at the object's position for a plain collider.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        /// <summary>The Rigidbody on this object or the nearest parent with one.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t._parent)
                {
                    Rigidbody body = (Rigidbody)t._gameObject.GetComponent(typeof(Rigidbody));
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        private Vector3 _size = Vector3.one;
        private Vector3 _center = Vector3.zero;

        public Vector3 size { get { return _size; } set { _size = value; } }
        public Vector3 center { get { return _center; } set { _center = value; } }

        /// <summary>Centred on the object's world position plus center; size times the object's localScale.</summary>
        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.localScale;
                Vector3 s = new Vector3(_size.x * Mathf.Abs(scale.x), _size.y * Mathf.Abs(scale.y), _size.z * Mathf.Abs(scale.z));
                return new Bounds(transform.position + _center, s);
            }
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>Nothing sleeps here: contacts are checked every frame.</summary>
        public void WakeUp() { }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public const int IgnoreRaycastLayer = 4;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
        }

        /// <summary>
        /// The nearest hit: among enabled colliders of live, active objects on a layer in the mask whose bounds hold the
        /// ray's x,y, the one with the smallest bounds.min.z (ties: the one created last).
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            List<RaycastHit> hits = Engine.RaycastAll(ray, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return Engine.RaycastAll(ray, Mathf.Infinity, DefaultRaycastLayers).ToArray();
        }

        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
        {
            return Engine.RaycastAll(ray, distance, layerMask).ToArray();
        }
    }
}
