// Stand-in for Unity's environment (Time, Input, Screen, Application, SceneManager, Camera,
// Debug, PlayerPrefs, Cursor, RenderSettings): values the host sets, PlayerPrefs kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime, time, realtimeSinceStartup, timeScale = 1f, fixedDeltaTime = 0.02f;
        public static int frameCount;
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, PageUp, PageDown, Home, End,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt, Mouse0, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        /// <summary>The host presses a key (or mouse button Mouse0..2) for one frame.</summary>
        public static void Press(KeyCode k) { Press(k, true, true); }
        /// <summary>Holds a key for this frame: pressed on the first frame, released on the last.</summary>
        public static void Press(KeyCode k, bool first, bool last) { if (first) down.Add(k); held.Add(k); if (last) up.Add(k); }
        /// <summary>The host releases a key held on the frame before: up this frame.</summary>
        public static void Release(KeyCode k) { up.Add(k); }
        /// <summary>The host sets an axis (such as "Mouse ScrollWheel") for one frame.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }
        /// <summary>
        /// Clears held keys as well, so GetKey and anyKey stay true only while the host calls Press
        /// every frame, unlike Unity, where a key held down keeps GetKey true by itself.
        /// </summary>
        internal static void EndFrame() { down.Clear(); held.Clear(); up.Clear(); axes.Clear(); }

        public static bool anyKey { get { return held.Count > 0; } }
        public static bool GetKey(KeyCode k) { return held.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
        public static bool GetKeyDown(string k) { return GetKeyDown(Parse(k)); }
        public static bool GetKey(string k) { return GetKey(Parse(k)); }
        static KeyCode Parse(string k)
        {
            if (k.Length == 1 && char.IsDigit(k[0])) return KeyCode.Alpha0 + (k[0] - '0');
            if (k == "left" || k == "right" || k == "up" || k == "down") k += "Arrow";
            return (KeyCode)Enum.Parse(typeof(KeyCode), k.Replace(" ", ""), true);
        }
        public static bool GetMouseButton(int b) { return held.Contains(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonUp(int b) { return up.Contains(KeyCode.Mouse0 + b); }
        /// <summary>
        /// An axis the host has not set this frame reads 0 here, unlike Unity, which throws an
        /// ArgumentException for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static bool fullScreen = true;
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions = { new Resolution { width = 1280, height = 720, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 } };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class Application
    {
        public static string dataPath = "", persistentDataPath = "";
        public static int targetFrameRate = -1;
        /// <summary>
        /// Only raises a flag for the host loop, unlike Unity, where Quit closes the player.
        /// </summary>
        public static void Quit() { Engine.quitRequested = true; }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    public static class Debug
    {
        /// <summary>
        /// Discards every message until the host assigns a logger, unlike Unity, which writes them
        /// to the console and log.
        /// </summary>
        public static Action<string> logger = s => { };
        public static void Log(object message) { logger(message == null ? "Null" : message.ToString()); }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class RenderSettings
    {
        public static Color ambientLight, fogColor;
        public static bool fog;
        public static float fogDensity;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string File { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }
        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    if (System.IO.File.Exists(File))
                        foreach (string line in System.IO.File.ReadAllLines(File))
                        {
                            int i = line.IndexOf('=');
                            if (i > 0) prefs[line.Substring(0, i)] = line.Substring(i + 1);
                        }
                }
                return prefs;
            }
        }
        internal static void Reload() { prefs = null; }
        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, Prefs.Select(p => p.Key + "=" + p.Value));
        }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int d) { return Prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : d; }
        public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); Save(); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A camera: screen and world are mapped by a plain pinhole (or orthographic) rule.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, orthographicSize = 5f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
        public bool orthographic;
        public int cullingMask = -1;
        public Color backgroundColor;
        public Rect rect = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Falls back to the first enabled camera when nothing is tagged MainCamera, unlike Unity,
        /// which then gives null.
        /// </summary>
        public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g ? g.GetComponent<Camera>() : allCameras.FirstOrDefault(); } }
        public static Camera[] allCameras
        {
            get { return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); }
        }
        // World units per pixel at the given distance along the view.
        float Scale(float depth)
        {
            return orthographic ? 2f * orthographicSize / Screen.height : 2f * depth * Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f) / Screen.height;
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 local = new Vector3((p.x - Screen.width / 2f) * Scale(1f), (p.y - Screen.height / 2f) * Scale(1f), 1f);
            if (orthographic) return new Ray(transform.position + transform.rotation * new Vector3(local.x, local.y, 0f), transform.forward);
            // The ray starts at the camera's position and ignores rect, unlike Unity, whose
            // perspective ray starts on the near clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = Scale(p.z);
            return transform.position + transform.rotation * new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float k = Scale(l.z);
            return new Vector3(l.x / k + Screen.width / 2f, l.y / k + Screen.height / 2f, l.z);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name) { Engine.sceneToLoad = name; }
        public static void LoadScene(int index) { Engine.sceneToLoad = index.ToString(); }
    }
}
