// Stands in for Unity's engine API (UnityEngine.Rect, Bounds, Ray, RaycastHit, Resolution, LayerMask): plain values.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
        }
    }

    public struct Bounds
    {
        private Vector3 _center;
        private Vector3 _extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            _center = center;
            _extents = size * 0.5f;
        }

        public Vector3 center { get { return _center; } set { _center = value; } }
        public Vector3 size { get { return _extents * 2f; } set { _extents = value * 0.5f; } }
        public Vector3 extents { get { return _extents; } set { _extents = value; } }
        public Vector3 min { get { return _center - _extents; } }
        public Vector3 max { get { return _center + _extents; } }

        public bool Contains(Vector3 point)
        {
            Vector3 lo = min;
            Vector3 hi = max;
            return point.x >= lo.x && point.x <= hi.x && point.y >= lo.y && point.y <= hi.y && point.z >= lo.z && point.z <= hi.z;
        }

        public bool Intersects(Bounds other)
        {
            Vector3 lo = min;
            Vector3 hi = max;
            Vector3 olo = other.min;
            Vector3 ohi = other.max;
            return lo.x <= ohi.x && hi.x >= olo.x && lo.y <= ohi.y && hi.y >= olo.y && lo.z <= ohi.z && hi.z >= olo.z;
        }

        public override string ToString()
        {
            return "Center: " + _center + ", Extents: " + _extents;
        }
    }

    public struct Ray
    {
        private Vector3 _origin;
        private Vector3 _direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            _origin = origin;
            _direction = direction.normalized;
        }

        public Vector3 origin { get { return _origin; } set { _origin = value; } }
        public Vector3 direction { get { return _direction; } set { _direction = value.normalized; } }

        public Vector3 GetPoint(float distance) { return _origin + _direction * distance; }
    }

    public struct RaycastHit
    {
        internal Collider _collider;
        internal Vector3 _point;
        internal float _distance;

        public Collider collider { get { return _collider; } }
        /// <summary>
        /// Always the collider's own transform, unlike Unity, which gives the transform of the
        /// attached Rigidbody when there is one, so a hit on a child collider under a body reports
        /// a different transform here.
        /// </summary>
        public Transform transform { get { return _collider != null ? _collider.transform : null; } }
        public Rigidbody rigidbody { get { return _collider != null ? _collider.attachedRigidbody : null; } }
        public Vector3 point { get { return _point; } set { _point = value; } }
        public float distance { get { return _distance; } set { _distance = value; } }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public struct LayerMask
    {
        private static readonly List<string> _names = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", ""
        };

        private int _mask;

        public int value { get { return _mask; } set { _mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask._mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m._mask = intVal; return m; }

        /// <summary>
        /// Built-in layer names keep Unity's numbers; the project's own layers are named by the host
        /// (EngineHost.DefineLayer), as the project's tag manager settings do. An unknown name gives -1.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : _names.IndexOf(layerName);
        }

        internal static void DefineLayer(int layer, string layerName)
        {
            while (_names.Count <= layer)
            {
                _names.Add("");
            }
            _names[layer] = layerName;
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < _names.Count ? _names[layer] : "";
        }
    }
}
