// Stands in for Unity's engine API (UnityEngine.Renderer, MeshRenderer, Camera, Screen): plain state. Screen and
// world units are the same, as with the game's pixel-perfect camera.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool _enabled = true;
        private string _sortingLayerName = "Default";
        private int _sortingOrder;
        private Vector3 _boundsOffset;
        private Vector3 _boundsSize;

        internal override bool IsEnabledFlag { get { return _enabled; } }

        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        public string sortingLayerName { get { return _sortingLayerName; } set { _sortingLayerName = value; } }
        public int sortingOrder { get { return _sortingOrder; } set { _sortingOrder = value; } }
        /// <summary>
        /// True whenever the renderer is enabled on an active object, unlike Unity, where it means
        /// some camera actually renders it.
        /// </summary>
        public bool isVisible { get { return _enabled && gameObject.activeInHierarchy; } }

        /// <summary>Kept relative to the object's position: setting it stores size and offset, reading follows the object.</summary>
        public Bounds bounds
        {
            get { return new Bounds(transform.position + _boundsOffset, _boundsSize); }
            set
            {
                _boundsOffset = value.center - transform.position;
                _boundsSize = value.size;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// Starts at 540, unlike Unity's default of 5.
        /// </summary>
        public float orthographicSize { get; set; } = 540f;

        /// <summary>The enabled camera on the first live, active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.LiveObjects())
                {
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera cam = (Camera)go.GetComponent(typeof(Camera));
                        if (cam != null && cam.enabled)
                        {
                            return cam;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>A ray along +z through the point, starting at the camera's z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            // Ignores the camera's rotation and projection, unlike Unity.
            return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
        }

        /// <summary>
        /// Both conversions hand the point back unchanged, unlike Unity, which maps it through the
        /// camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }

        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }

    public static class Screen
    {
        private static readonly Resolution[] _resolutions =
        {
            Make(1280, 720), Make(1280, 800), Make(1366, 768), Make(1440, 900),
            Make(1600, 900), Make(1680, 1050), Make(1920, 1080), Make(1920, 1200)
        };

        private static int _width = 1920;
        private static int _height = 1080;

        private static Resolution Make(int width, int height)
        {
            Resolution r = new Resolution();
            r.width = width;
            r.height = height;
            r.refreshRate = 60;
            return r;
        }

        public static int width { get { return _width; } }
        public static int height { get { return _height; } }
        public static bool fullScreen { get; set; } = true;
        public static bool showCursor { get; set; } = true;
        public static Resolution[] resolutions { get { return (Resolution[])_resolutions.Clone(); } }
        public static Resolution currentResolution { get { return Make(1920, 1080); } }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Takes effect at once, unlike Unity, which switches at the end of the frame.
            _width = width;
            _height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            _width = 1920;
            _height = 1080;
            fullScreen = true;
            showCursor = true;
        }
    }
}
