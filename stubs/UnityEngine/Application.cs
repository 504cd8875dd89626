// Stands in for Unity's engine API (UnityEngine.Application, Resources, Time, Debug): scenes, quitting, assets
// registered by the host, the frame clock and the log.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string _persistentDataPath;

        public static string loadedLevelName { get { return Engine.LoadedLevelName; } }
        public static int loadedLevel { get { return Engine.LoadedLevelIndex; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static bool runInBackground { get; set; }
        public static bool isPlaying { get { return true; } }

        /// <summary>A folder for the game's files; the host may set it (tests use a temporary one). Created on read.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (_persistentDataPath == null)
                {
                    _persistentDataPath = Path.Combine(Path.GetTempPath(), "engine-persistent-data");
                }
                Directory.CreateDirectory(_persistentDataPath);
                return _persistentDataPath;
            }
            set { _persistentDataPath = value; }
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad and lays out the scene the host registered (at the end of the frame when called during one).</summary>
        public static void LoadLevel(string name) { Engine.LoadLevel(name); }

        /// <summary>The scene registered index-th (in EngineHost.RegisterScene order).</summary>
        public static void LoadLevel(int index) { Engine.LoadLevel(Engine.SceneName(index)); }

        /// <summary>Sends OnApplicationQuit and sets EngineHost.QuitRequested.</summary>
        public static void Quit() { Engine.Quit(); }
    }

    public static class Resources
    {
        /// <summary>The asset the host registered under the path, else null.</summary>
        public static Object Load(string path) { return Engine.LoadResource(path, null); }

        public static Object Load(string path, Type systemTypeInstance) { return Engine.LoadResource(path, systemTypeInstance); }

        public static T Load<T>(string path) where T : Object { return (T)Engine.LoadResource(path, typeof(T)); }
    }

    public static class Time
    {
        /// <summary>The fixed frame length, 1/60 s, before timeScale.</summary>
        internal const float FrameLength = 1f / 60f;

        public static float deltaTime { get { return FrameLength * timeScale; } }
        public static float unscaledDeltaTime { get { return FrameLength; } }
        public static float time { get { return (float)Engine.ScaledTime; } }
        public static float realtimeSinceStartup { get { return (float)Engine.RealTime; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return Engine.FrameCount; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message); }
        public static void Log(object message, Object context) { Engine.Log(message); }
        public static void LogWarning(object message) { Engine.Log(message); }
        public static void LogWarning(object message, Object context) { Engine.Log(message); }
        public static void LogError(object message) { Engine.Log(message); }
        public static void LogError(object message, Object context) { Engine.Log(message); }
        public static void LogException(Exception exception) { Engine.Log(exception); }
    }
}
