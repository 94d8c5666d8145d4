// Stand-in for the Unity engine (a host program no registry serves): the player loop, input, time, screen and
// the application's services. Engine is the host's side, not Unity's API: the host registers each scene's
// builder, loads the first scene, feeds input, runs frames and reads the screen as text.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static float step = 1/30f;
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        private static List<Routine> _routines = new List<Routine>();
        private static HashSet<Component> _started = new HashSet<Component>();
        private static int _frame;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
        }

        public static void Click(float x, float y)
        {
            Input.click = new Vector3(x, y, 0);
        }

        public static void Key(KeyCode key)
        {
            Input.pendingKey = key;
        }

        public static void Run(float seconds)
        {
            for (int i = (int) Math.Round(seconds/step); i > 0 && !quit; i--) Frame();
        }

        // One frame: Start (once), Update, coroutines, LateUpdate, OnGUI, then the frame's Destroy calls.
        public static void Frame()
        {
            _frame++;
            Input.NextFrame();
            // deltaTime is always step times timeScale, a fixed 1/30 s at normal speed, whereas
            // Unity measures the real frame time.
            Time.deltaTime = step*Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                if (go.active) live.AddRange(go.components.OfType<MonoBehaviour>());
            foreach (MonoBehaviour m in live)
                if (Runs(m) && _started.Add(m))
                {
                    IEnumerator routine = Call(m, "Start") as IEnumerator;
                    if (routine != null) StartCoroutine(m, routine);
                }
            Send(live, "Update");
            foreach (Routine r in _routines.ToArray())
                if (!r.owner) _routines.Remove(r);
                else if (r.frame < _frame && Time.time >= r.until) Step(r);
            Send(live, "LateUpdate");
            GUI.draws.Clear();
            // OnGUI is sent once per frame here; Unity calls it several times per frame, for
            // layout, repaint and each input event.
            Send(live, "OnGUI");
            foreach (Object o in destroyQueue) Kill(o);
            destroyQueue.Clear();
        }

        // The screen as text: every active GUITexture and GUIText, then this frame's OnGUI draws.
        public static string Show()
        {
            StringBuilder text = new StringBuilder();
            foreach (GameObject go in objects)
                if (go.active)
                    foreach (GUIElement e in go.components.OfType<GUIElement>()) text.AppendLine(e.Describe());
            foreach (string draw in GUI.draws) text.AppendLine(draw);
            return text.ToString();
        }

        internal static void Load(string sceneName, bool single)
        {
            if (single)
                foreach (GameObject go in objects.ToArray()) Kill(go);
            scenes[sceneName]();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine();
            r.owner = owner;
            r.body = body;
            _routines.Add(r);
            Step(r);
        }

        // Runs a coroutine to its next yield: null, WWW and AsyncOperation resume next frame, WaitForSeconds
        // once that much scaled time has passed.
        private static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                _routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.frame = _frame;
            r.until = wait == null ? 0 : Time.time + wait.seconds - 1e-6;
        }

        private static bool Runs(MonoBehaviour m)
        {
            return m && m.gameObject.active;
        }

        private static void Send(List<MonoBehaviour> live, string message)
        {
            foreach (MonoBehaviour m in live)
                if (Runs(m)) Call(m, message);
        }

        // Calls a script's message, public or private, as Unity does.
        internal static object Call(Component c, string message)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(message,
                                                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance |
                                                BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) return method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            return null;
        }

        private static void Kill(Object o)
        {
            o.destroyed = true;
            GameObject go = o as GameObject;
            if (go == null)
            {
                ((Component) o).gameObject.components.Remove((Component) o);
                return;
            }
            objects.Remove(go);
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
            go.transform.parent = null;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static Vector3? click;
        internal static KeyCode pendingKey;
        private static bool _down;
        private static bool _up;
        private static KeyCode _key;

        // A press lasts one frame: down that frame, up the next.
        internal static void NextFrame()
        {
            _up = _down;
            _down = click.HasValue;
            if (_down) mousePosition = click.Value;
            click = null;
            _key = pendingKey;
            pendingKey = KeyCode.None;
        }

        /// <summary>
        /// Only button 0 ever reads as pressed here; Unity also reports the right and middle
        /// buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && _down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && _up;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == _key;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        internal static double time;

        public static float fixedTime
        {
            // This returns the same scaled clock as the frames, whereas Unity advances fixedTime
            // in fixed-timestep steps.
            get { return (float) time; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1024 by 768 with one resolution, whereas Unity reports the real
        /// display.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
        public static Resolution[] resolutions = {new Resolution {width = 1024, height = 768}};
    }

    public static class Application
    {
        /// <summary>
        /// This searches upward from the program's folder for src/Assets and otherwise falls back
        /// to a relative Assets; Unity gives the player's data folder.
        /// </summary>
        public static string dataPath = FindAssets();

        private static string FindAssets()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "src", "Assets")))
                    return Path.Combine(d.FullName, "src", "Assets");
            return "Assets";
        }

        public static void LoadLevel(string name)
        {
            Engine.Load(name, true);
        }

        /// <summary>
        /// The scene is built at once, before this returns, and the AsyncOperation has no members;
        /// Unity loads the scene over later frames and reports progress.
        /// </summary>
        public static AsyncOperation LoadLevelAdditiveAsync(string name)
        {
            Engine.Load(name, false);
            return new AsyncOperation();
        }

        /// <summary>
        /// This prints the URL instead of opening it in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Application.OpenURL " + url);
        }

        /// <summary>
        /// This only prints and sets Engine.quit, which stops Run and the host's input loop; Unity
        /// closes the player.
        /// </summary>
        public static void Quit()
        {
            System.Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    // Kept in a key=value file, read and written on each call, so that they last from one run to the next.
    public static class PlayerPrefs
    {
        /// <summary>
        /// This file is relative to the working directory, whereas Unity keeps prefs in the
        /// platform's own store.
        /// </summary>
        public static string path = "PlayerPrefs.txt";

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('=', 2)))
                    if (pair.Length == 2) prefs[pair[0]] = pair[1];
            return prefs;
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }
    }

    // Reads file:// urls at once; a PNG's width and height come from its header.
    public class WWW
    {
        public string error;
        public Texture2D texture;

        public WWW(string url)
        {
            string file = url.Substring("file://".Length);
            if (!File.Exists(file))
            {
                error = "Couldn't open file " + file;
                return;
            }
            byte[] png = File.ReadAllBytes(file);
            texture = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)),
                                    BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
            texture.name = Path.GetFileName(file);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
    }
}
