// Stands in for Unity's engine API (UnityEngine.Input): the input state of the current frame, set by the host
// (run/ or a test) through the setters below before EngineHost.Step; "went down/up" flags, inputString and the
// mouse axes clear after each step.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();
        private static string _inputString = "";

        public static Vector3 mousePosition { get; private set; }
        public static string inputString { get { return _inputString; } }
        public static bool anyKeyDown { get { return _down.Count > 0; } }
        public static bool anyKey { get { return _held.Count > 0; } }

        public static bool GetKey(KeyCode key) { return _held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return _down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return _up.Contains(key); }

        public static bool GetMouseButton(int button) { return _held.Contains(MouseKey(button)); }
        public static bool GetMouseButtonDown(int button) { return _down.Contains(MouseKey(button)); }
        public static bool GetMouseButtonUp(int button) { return _up.Contains(MouseKey(button)); }

        /// <summary>The value the host set for the axis ("Mouse ScrollWheel", …); 0 when unset.</summary>
        public static float GetAxis(string axisName)
        {
            float value;
            return _axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        private static KeyCode MouseKey(int button) { return KeyCode.Mouse0 + button; }

        #region Host setters

        /// <summary>Host: the key goes down this frame and stays held until ReleaseKey.</summary>
        public static void PressKey(KeyCode key)
        {
            if (_held.Add(key))
            {
                _down.Add(key);
            }
        }

        /// <summary>Host: the key comes up this frame.</summary>
        public static void ReleaseKey(KeyCode key)
        {
            if (_held.Remove(key))
            {
                _up.Add(key);
            }
        }

        /// <summary>Host: text typed this frame (Input.inputString).</summary>
        public static void TypeString(string text) { _inputString += text; }

        /// <summary>Host: where the mouse is (screen units equal world units).</summary>
        public static void SetMousePosition(Vector3 position) { mousePosition = position; }

        /// <summary>Host: mouse button (0 left, 1 right, 2 middle) goes down this frame, held until ReleaseMouse.</summary>
        public static void PressMouse(int button) { PressKey(MouseKey(button)); }

        /// <summary>Host: mouse button comes up this frame.</summary>
        public static void ReleaseMouse(int button) { ReleaseKey(MouseKey(button)); }

        /// <summary>Host: an axis value; the mouse axes ("Mouse ScrollWheel", "Mouse X", "Mouse Y") last one frame, others stay.</summary>
        public static void SetAxis(string axisName, float value) { _axes[axisName] = value; }

        #endregion

        /// <summary>End of a frame: what went down/up, the typed text and the mouse axes are over.</summary>
        internal static void EndFrame()
        {
            _down.Clear();
            _up.Clear();
            _inputString = "";
            _axes.Remove("Mouse ScrollWheel");
            _axes.Remove("Mouse X");
            _axes.Remove("Mouse Y");
        }

        internal static void Reset()
        {
            _held.Clear();
            EndFrame();
            _axes.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
