// Stand-in for the Unity engine: the frame loop and scenes (with the calls a host makes to drive them),
// time, input, screen, GUI, log, settings and the other static services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        internal static string pendingScene;
        internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator body, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static int frame;

        // Swaps the scene: the old objects go, and the scene's builder makes the new ones.
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build)) { Debug.Log("Scene '" + name + "' couldn't be loaded"); return; }
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            Input.hovered = null;
            scene = name;
            build();
        }

        // One frame; contacts (the host's collisions and triggers) come after FixedUpdate.
        public static void Step(Action contacts = null)
        {
            Time.time = frame++ * Time.deltaTime;
            StartNew();
            Send("FixedUpdate");
            foreach (Rigidbody body in Active<Rigidbody>())
            {
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            }
            contacts?.Invoke();
            Input.hovered?.SendMessage("OnMouseOver");
            StartNew();
            Send("Update");
            foreach (var r in routines.Where(r => !r.owner.gameObject.activeInHierarchy || Time.time >= r.due - 1e-4f).ToList())
            {
                routines.Remove(r);
                if (r.owner.gameObject.activeInHierarchy) { StartCoroutine(r.owner, r.body); }
            }
            Send("LateUpdate");
            GUI.drawn.Clear();
            Send("OnGUI");
            foreach (var d in destroys.Where(d => d.due <= Time.time + 1e-4f).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject g) { g.destroyed = true; objects.Remove(g); }
                if (d.obj is Component c) { c.gameObject.components.Remove(c); c.enabled = false; }
            }
            Input.keys.Clear();
            Input.buttons.Clear();
            GUI.clicks.Clear();
            if (pendingScene != null) { Load(pendingScene); pendingScene = null; }
        }

        // WaitForSeconds resumes after that much game time, anything else next frame.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
            {
                routines.Add((owner, body, Time.time + (body.Current is WaitForSeconds w ? w.seconds : Time.deltaTime)));
            }
        }

        // Components of type T on objects active in the hierarchy.
        internal static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        static IEnumerable<MonoBehaviour> Behaviours() => Active<MonoBehaviour>().Where(b => b.enabled).ToList();

        // Behaviours enabled on active objects, before their first FixedUpdate or Update.
        static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
        }

        static void Send(string method)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) { b.Call(method); }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s, whereas Unity measures each frame, so every step here covers the same
        /// game time.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Return, Escape, Space, LeftControl }

    // The host presses keys and buttons for one frame, and sets the axes and the mouse.
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly HashSet<string> buttons = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        public static GameObject hovered;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Same as GetKey here: Input.keys holds a key for one frame only, so no key is ever held,
        /// whereas in Unity GetKey stays true for as long as a key is down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetButton(string name) => buttons.Contains(name);
        public static bool GetButtonDown(string name) => buttons.Contains(name);
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720, not the size of a real window as in Unity.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    // Records what is drawn; a button is pressed in the frame the host clicks its label.
    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static readonly List<string> drawn = new List<string>();
        public static readonly HashSet<string> clicks = new HashSet<string>();
        public static void Box(Rect position, string text) => Draw(position, "box", text);
        public static bool Button(Rect position, string text)
        {
            Draw(position, "button", text);
            return clicks.Contains(text);
        }
        public static Rect Window(int id, Rect position, WindowFunction func, string title)
        {
            Draw(position, "window", title);
            func(id);
            return position;
        }
        /// <summary>
        /// Does nothing, whereas in Unity it makes the window draggable.
        /// </summary>
        public static void DragWindow(Rect position) { }
        static void Draw(Rect position, string kind, string text)
        {
            if (position.width > 0 && position.height > 0) { drawn.Add(kind + ": " + text); }
        }
    }

    public static class Debug
    {
        public static readonly List<string> log = new List<string>();
        public static void Log(object message) => log.Add(message?.ToString() ?? "Null");
    }

    public static class Application
    {
        public static bool quitting;
        /// <summary>
        /// Only raises the flag the tests read, whereas Unity's Quit ends the player.
        /// </summary>
        public static void Quit() => quitting = true;
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    // Values are kept in a file (key=value lines), so a later run reads them back.
    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.txt";
        static Dictionary<string, float> values;
        public static string file { get => path; set { path = value; values = null; } }
        static Dictionary<string, float> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static float GetFloat(string key, float defaultValue) => Values.GetValueOrDefault(key, defaultValue);
        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
    }

    // Writes a blank (black) PNG of the screen's size.
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename)
        {
            MemoryStream pixels = new MemoryStream();
            // Every pixel is zero, rather than the rendered screen that Unity captures.
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, true)) { z.Write(new byte[(Screen.width + 1) * Screen.height]); }
            using FileStream f = File.Create(filename);
            f.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(f, "IHDR", BigEndian(Screen.width).Concat(BigEndian(Screen.height)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
            Chunk(f, "IDAT", pixels.ToArray());
            Chunk(f, "IEND", new byte[0]);
        }
        static byte[] BigEndian(long v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        static void Chunk(Stream f, string type, byte[] data)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = uint.MaxValue;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) { crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1))); }
            }
            f.Write(BigEndian(data.Length));
            f.Write(body);
            f.Write(BigEndian(~crc));
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Fetches its URL with HttpClient (which honours HTTP_PROXY); a failed fetch leaves text empty.
    public class WWW
    {
        public string text = "";
        public WWW(string url)
        {
            // Blocks until the fetch ends or fails, unlike Unity's WWW, which downloads in the
            // background and reports isDone.
            try { text = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }.GetStringAsync(url).Result; }
            catch (AggregateException) { }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The swap happens at the frame's end.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
