// Stand-in for the game engine (Unity): time, input, screen, application, assets and logging.
// The setters and Engine-only members are for the host; the rest are the engine's members that
// src/ calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            unscaledTime += dt;
            time += deltaTime;
        }

        internal static void Reset() { timeScale = 1f; deltaTime = unscaledDeltaTime = time = unscaledTime = 0; }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        static readonly HashSet<int> s_down = new HashSet<int>(), s_up = new HashSet<int>();
        static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButtonDown(int button) { return s_down.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return s_up.Contains(button); }
        public static bool GetKeyDown(KeyCode key) { return s_keys.Contains(key); }

        /// <summary>Host: the button goes down during the next frame.</summary>
        public static void PressMouse(int button) { s_down.Add(button); }
        /// <summary>Host: the button comes up during the next frame.</summary>
        public static void ReleaseMouse(int button) { s_up.Add(button); }
        /// <summary>Host: the key goes down during the next frame.</summary>
        public static void PressKey(KeyCode key) { s_keys.Add(key); }

        internal static void EndFrame() { s_down.Clear(); s_up.Clear(); s_keys.Clear(); }
        internal static void Reset() { EndFrame(); mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;

        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }

        internal static void Reset() { width = 1080; height = 1920; }
    }

    public static class Application
    {
        /// <summary>Set by the host or a test before first use.</summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.GetTempPath();

        /// <summary>Host: true once the game asked to quit; the host's loop ends.</summary>
        public static bool quitRequested { get; private set; }

        public static void Quit() { quitRequested = true; }

        internal static void Reset() { quitRequested = false; }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    /// <summary>
    /// Assets. Art and sound are missing, so a sprite or clip is a blank placeholder named after its
    /// path. Prefabs are the ones the host has put under a path with Add; they stay out of the scene.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
                return s_prefabs.TryGetValue(path, out GameObject go) ? (T)(Object)go : null;
            if (string.IsNullOrEmpty(path)) return null;
            string key = typeof(T).Name + ":" + path;
            if (!s_assets.TryGetValue(key, out Object asset))
            {
                asset = (Object)System.Activator.CreateInstance(typeof(T));
                asset.name = path;
                s_assets[key] = asset;
            }
            return (T)asset;
        }

        /// <summary>Host: makes prefab loadable under path and takes it out of the scene.</summary>
        public static void Add(string path, GameObject prefab)
        {
            if (prefab.transform.parent != null) prefab.transform.SetParent(null);
            Engine.RemoveRoot(prefab);
            s_prefabs[path] = prefab;
        }

        internal static void Reset() { s_prefabs.Clear(); s_assets.Clear(); }
    }

    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();

        public Color color = Color.white;

        public void SetFloat(string name, float value) { m_floats[name] = value; }
        public float GetFloat(string name) { return m_floats.TryGetValue(name, out float v) ? v : 0f; }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}
