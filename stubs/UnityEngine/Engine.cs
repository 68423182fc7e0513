// Stand-in for the Unity engine: time, screen, application, saved prefs, the log, and the player loop
// that runs the scene's behaviours one frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        // Kept in memory only.
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        // The build list: a scene's index is its place here. The host builds a scene by name and index.
        public static string[] levels = new string[0];
        public static Action<string, int> buildScene;
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; }
        static string pending;

        public static void LoadLevel(int index) { pending = levels[index]; }
        public static void LoadLevel(string name) { pending = name; }

        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }

        // Done at the end of a frame: clears the scene and asks the host to build the new one.
        public static void LoadPending()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            PlayerLoop.scene.Clear();
            GUI.drawn.Clear();
            Time.timeSinceLevelLoad = 0;
            loadedLevelName = name;
            loadedLevel = Array.IndexOf(levels, name);
            buildScene(name, loadedLevel);
        }
    }

    public static class PlayerLoop
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<GameObject> underMouse = new HashSet<GameObject>();

        // One frame: Awake then Start for new behaviours, Update, FixedUpdate, mouse messages, OnGUI;
        // then the clock advances and a pending level loads. Only active objects and enabled behaviours run.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            GUI.drawn.Clear();
            var live = new List<MonoBehaviour>();
            foreach (var o in scene.ToArray())
                foreach (var c in o.components)
                    if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
            foreach (var b in live)
                if (!b.awoken && b.gameObject.active) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in live)
                if (!b.started && b.awoken && Runs(b)) { b.started = true; Call(b, "Start"); }
            foreach (var b in live) if (Runs(b) && b.started) Call(b, "Update");
            if (Time.timeScale != 0)
            {
                foreach (var o in scene) { var r = o.GetComponent<Rigidbody>(); if (r) r.forces.Clear(); }
                foreach (var b in live) if (Runs(b) && b.started) Call(b, "FixedUpdate");
            }
            foreach (var o in scene.ToArray())
            {
                var t = o.guiTexture;
                bool over = o.active && t && t.enabled && t.HitTest(Input.mousePosition);
                if (over && underMouse.Add(o)) o.SendMessage("OnMouseEnter");
                if (!over && underMouse.Remove(o)) o.SendMessage("OnMouseExit");
                if (over && Input.GetMouseButtonDown(0)) o.SendMessage("OnMouseDown");
            }
            foreach (var b in live)
            {
                if (!Runs(b) || !b.started) continue;
                GUI.matrix = Matrix4x4.identity;
                GUI.skin = null;
                Call(b, "OnGUI");
            }
            Input.EndFrame();
            // As in Unity, a frame sees the time at its start: the first frame after a load sees 0.
            Time.timeSinceLevelLoad += Time.deltaTime;
            Application.LoadPending();
        }

        static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.active; }

        // Calls a message method, private ones too; as in Unity, an exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var m = b.GetType().GetMethod(name, flags, null, Type.EmptyTypes, null);
            object[] args = null;
            if (m == null && value != null)
            {
                m = b.GetType().GetMethod(name, flags, null, new[] { value.GetType() }, null);
                args = new[] { value };
            }
            if (m == null) return;
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + b.GetType().Name + "." + name + ")"); }
        }
    }
}
