// Stand-in for the Unity engine: the frame loop, coroutines, scenes by name, time, input and the
// engine services that the game's scripts call. Engine.Frame and Engine.Press are the host's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static bool quit;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<string> sceneOrder = new List<string>();
        internal static string sceneName = "";
        internal static double clock;
        internal static int frame;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        // Frames of a float length add up a little short of a wait of the same length.
        const double slack = 1e-4;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int resumeFrame;
            public double resumeAt;
        }

        /// <summary>Makes Input.GetKeyDown(key) true during the next frame only.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            frame++;
            down.UnionWith(pressed);
            pressed.Clear();
            var behaviours = scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started && b.running)) { b.started = true; b.Call("Start"); }
            // This is called once per frame with the frame's deltaTime, while Unity runs
            // FixedUpdate on its own fixed timestep, zero or more times per frame.
            foreach (var b in behaviours.Where(b => b.started && b.running)) b.Call("FixedUpdate");
            foreach (var b in behaviours.Where(b => b.started && b.running)) b.Call("Update");
            foreach (var r in routines.ToArray())
                if (routines.Contains(r) && frame >= r.resumeFrame && clock + slack >= r.resumeAt) Step(r);
            foreach (var d in destroys.ToArray())
                if (clock + slack >= d.at) { destroys.Remove(d); d.obj.Destroyed(); }
            down.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.resumeFrame = frame + 1;
            r.resumeAt = clock + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>Drops the coroutines whose behaviour is gone or whose object is inactive.</summary>
        internal static void StopCoroutines() => routines.RemoveAll(r => r.owner.destroyed || !r.owner.gameObject.activeInHierarchy);

        internal static void Destroy(Object obj, float t) => destroys.Add((obj, clock + t));

        internal static void Load(string name)
        {
            // Destroys the current objects, switches the name at once and builds nothing, while
            // Unity loads the scene's contents on the next frame.
            foreach (var go in scene.ToArray()) go.Destroyed();
            if (!sceneOrder.Contains(name)) sceneOrder.Add(name);
            sceneName = name;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.clock;
    }

    public enum KeyCode { Escape, Mouse0 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && GetKeyDown(KeyCode.Mouse0);
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.sceneName;
        /// <summary>
        /// Scenes are indexed in the order they were first loaded here, not by Unity's build
        /// settings.
        /// </summary>
        public static int loadedLevel => Engine.sceneOrder.IndexOf(Engine.sceneName);
        public static void LoadLevel(string name) => Engine.Load(name);
        public static void LoadLevel(int index) => Engine.Load(Engine.sceneOrder[index]);
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }
    }

    /// <summary>Saved keys, kept in PlayerPrefs.txt in the working folder as a phone keeps them.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, int> saved;

        static Dictionary<string, int> keys => saved ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => keys.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            keys[key] = value;
            // Writes the file on every change, while Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            Save();
        }

        public static void DeleteAll()
        {
            keys.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(path, keys.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Vibrate");
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
    }
}
