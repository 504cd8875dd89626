// Stands in for Unity's engine host: what the Unity player does around the scripts (laying out scenes and prefabs,
// running frames, quitting). run/ and the tests drive the game through these calls; Input's host setters give input.
using System;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Starts afresh: destroys every object (DontDestroyOnLoad ones and assets too, without messages), clears the
        /// registered scenes and resources, time to 0, timeScale 1, input cleared, QuitRequested false, Random reseeded.
        /// The game's static Instance fields are the game's business. Logged/SceneLoaded keep their handlers.
        /// </summary>
        public static void Reset() { Engine.Reset(); }

        /// <summary>Application.LoadLevel(name) destroys the non-persistent objects, sets loadedLevelName and runs this layout (inside Layout). An unregistered name loads an empty scene.</summary>
        public static void RegisterScene(string name, Action layout) { Engine.RegisterScene(name, layout); }

        /// <summary>Resources.Load(path) returns the asset; a GameObject is made a prefab (see Prefab).</summary>
        public static void RegisterResource(string path, Object asset) { Engine.RegisterResource(path, asset); }

        /// <summary>Runs build; Awake/OnEnable of components added inside wait until it returns (so inspector fields can be set first, as Unity's deserialisation does). Returns build's result.</summary>
        public static T Layout<T>(Func<T> build) { return Engine.Layout(build); }

        /// <summary>Runs build as Layout&lt;T&gt; does.</summary>
        public static void Layout(Action build)
        {
            Engine.Layout(() =>
            {
                build();
                return 0;
            });
        }

        /// <summary>
        /// Marks the object tree as an asset: not live (no messages, not found by Find/FindObjectsOfType/Camera.main,
        /// no raycasts or triggers), kept through LoadLevel; Instantiate of it makes live clones. Call it inside the
        /// Layout that builds the tree, so that no Awake runs on it. Returns go.
        /// </summary>
        public static GameObject Prefab(GameObject go) { return Engine.Prefab(go); }

        /// <summary>
        /// One frame: time advances by Time.deltaTime (1/60 s times timeScale); pending Awakes/OnEnables, Starts,
        /// Updates, coroutines, LateUpdates, triggers, destroys, then a level load asked for during the frame; then the
        /// input's down/up flags, inputString and mouse axes clear.
        /// </summary>
        public static void Step() { Engine.Step(); }

        /// <summary>Runs that many frames.</summary>
        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Step();
            }
        }

        /// <summary>Frames stepped since Reset (Time.frameCount during a frame).</summary>
        public static int FrameCount { get { return Engine.FrameCount; } }

        /// <summary>Set by Application.Quit, after OnApplicationQuit has been sent.</summary>
        public static bool QuitRequested { get { return Engine.QuitRequested; } }

        /// <summary>Each Debug.Log / LogWarning / LogError / MonoBehaviour.print line, and each exception a script threw (Unity logs and goes on).</summary>
        public static event Action<string> Logged
        {
            add { Engine.Logged += value; }
            remove { Engine.Logged -= value; }
        }

        /// <summary>Each LoadLevel, with the scene name, after its layout ran.</summary>
        public static event Action<string> SceneLoaded
        {
            add { Engine.SceneLoaded += value; }
            remove { Engine.SceneLoaded -= value; }
        }

        /// <summary>
        /// Gives each unset public (or [SerializeField]) field of the game's script, of type GameObject, Transform or a
        /// component type, a blank new GameObject named after the field (with that component added where a component
        /// type; Collider gives a BoxCollider; abstract types are left). [HideInInspector] fields, value types, strings,
        /// arrays and lists are left alone. On a prefab the blanks are prefabs too.
        /// </summary>
        public static void FillUnsetReferences(Component c) { Engine.FillUnsetReferences(c); }

        /// <summary>Names a project layer (Unity keeps these in the project's tag manager settings).</summary>
        public static void DefineLayer(int layer, string name) { LayerMask.DefineLayer(layer, name); }
    }
}
