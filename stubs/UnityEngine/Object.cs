// Stands in for Unity's engine API (UnityEngine.Object): the base of engine objects, with Unity's
// "destroyed equals null" comparison, Instantiate, Destroy and the object searches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int _nextInstanceId;

        internal int _instanceId = ++_nextInstanceId;
        internal bool _destroyed;
        private string _name = "";

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return _name; }
        internal virtual void SetName(string value) { _name = value; }

        public int GetInstanceID() { return _instanceId; }

        private static bool IsNull(Object o)
        {
            return (object)o == null || o._destroyed;
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            if ((object)x == null)
            {
                return IsNull(y);
            }
            if ((object)y == null)
            {
                return IsNull(x);
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode() { return _instanceId; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy._instanceId = ++_nextInstanceId;
            return copy;
        }

        /// <summary>Clones the object (for a GameObject or component, its object tree); the clone is live.</summary>
        public static Object Instantiate(Object original)
        {
            return Engine.Instantiate(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Instantiate(original, true, position, rotation);
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj, 0f);
        }

        /// <summary>Destroys the object once t seconds of scaled time have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.Destroy(obj, t);
        }

        public static void DestroyObject(Object obj)
        {
            Engine.Destroy(obj, 0f);
        }

        public static void DestroyObject(Object obj, float t)
        {
            Engine.Destroy(obj, t);
        }

        /// <summary>Keeps the object's root through Application.LoadLevel.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Engine.DontDestroyOnLoad(target);
        }

        /// <summary>All live components (or GameObjects) of the type on active objects.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = Engine.FindObjectsOfType(type);
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        public static Object FindObjectOfType(Type type)
        {
            List<Object> found = Engine.FindObjectsOfType(type);
            return found.Count > 0 ? found[0] : null;
        }
    }
}
