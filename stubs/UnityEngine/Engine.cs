// Stand-in for the Unity engine (UnityEngine): the player loop, scenes, time, input and saved settings.
// Engine is the host-facing part: the host gives the build order and a loader that builds a scene by name,
// runs frames, clicks, and reads what was played. No physics simulation and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
            public int frame;
        }

        public static readonly List<GameObject> scene = new List<GameObject>();
        public static string[] levels = new string[0];
        public static Action<string> loader;
        public static readonly List<string> sounds = new List<string>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static List<Component> waking;
        static int frameCount;
        internal static string levelToLoad;

        // Builds objects as a scene is loaded: their Awake comes once all of them stand, with their inspector values set.
        public static void Build(Action build)
        {
            waking = new List<Component>();
            try { build(); }
            finally
            {
                List<Component> woken = waking;
                waking = null;
                foreach (Component component in woken) Awaken(component);
            }
        }

        // Takes an object and its children out of the scene, as a prefab that is only cloned.
        public static GameObject Prefab(GameObject prefab)
        {
            scene.Remove(prefab);
            foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
            return prefab;
        }

        public static void Load(string level)
        {
            foreach (GameObject gameObject in scene.ToArray()) Kill(gameObject);
            routines.Clear();
            doomed.Clear();
            levelToLoad = null;
            Application.loadedLevelName = level;
            Application.loadedLevel = Array.IndexOf(levels, level);
            if (loader != null) Build(() => loader(level));
        }

        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.buttonDown = true;
            Frame(1 / 60f);
        }

        public static void Frame(float dt)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            List<Component> live = new List<Component>();
            foreach (GameObject gameObject in scene.ToArray()) live.AddRange(gameObject.components);
            foreach (Component component in live)
                if (!component.started)
                {
                    component.started = true;
                    Send(component, "Main", null);
                    Send(component, "Start", null);
                }
            // This loop never sends FixedUpdate or the physics messages, whereas Unity calls
            // FixedUpdate on its own fixed time step.
            SendAll(live, "Update");
            // Here a routine resumes only if it yielded null or WaitForSeconds, plus
            // WaitForEndOfFrame after OnGUI. A routine that yields any other value stays parked
            // until its owner dies, while Unity treats an unrecognised yielded value like null and
            // resumes it next frame.
            Resume(r => r.body.Current == null ? r.frame < frameCount : r.body.Current is WaitForSeconds && r.until <= Time.time);
            foreach (Component component in live)
                if (component is Animation && component) ((Animation)component).Sample(Time.deltaTime);
            SendAll(live, "LateUpdate");
            GUI.labels.Clear();
            GUI.buttons.Clear();
            GUI.clickUsed = false;
            Event.current = new Event { type = EventType.Repaint };
            SendAll(live, "OnGUI");
            Resume(r => r.body.Current is WaitForEndOfFrame);
            foreach (var due in doomed.ToArray())
                if (due.Value <= Time.time)
                {
                    doomed.Remove(due);
                    Kill(due.Key);
                }
            Input.buttonDown = false;
            if (levelToLoad != null) Load(levelToLoad);
        }

        static void SendAll(List<Component> live, string message)
        {
            foreach (Component component in live)
                if (component) Send(component, message, null);
        }

        internal static void Awaken(Component component)
        {
            if (waking != null) waking.Add(component);
            else if (component && scene.Contains(component.gameObject)) Send(component, "Awake", null);
        }

        // Sends a message by name, as Unity does; one that returns IEnumerator runs as a coroutine.
        internal static void Send(Component component, string message, object value)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) return;
            try
            {
                object result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator) StartCoroutine((MonoBehaviour)component, (IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(component.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine)) routines.Add(routine);
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return false;
            var wait = routine.body.Current as WaitForSeconds;
            routine.until = wait == null ? 0 : Time.time + wait.seconds;
            routine.frame = frameCount;
            return true;
        }

        static void Resume(Predicate<Routine> due)
        {
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner || due(routine) && !Step(routine)) routines.Remove(routine);
        }

        internal static void Doom(Object obj, float time)
        {
            doomed.Add(new KeyValuePair<Object, float>(obj, time));
        }

        static void Kill(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
            if (!(obj is GameObject)) return;
            var gameObject = (GameObject)obj;
            scene.Remove(gameObject);
            foreach (Component part in gameObject.components) part.destroyed = true;
            foreach (Transform child in gameObject.transform.children.ToArray()) Kill(child.gameObject);
            gameObject.transform.parent = null;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        // Loads at the end of the frame; a level outside the build order loads an empty scene.
        public static void LoadLevel(string name)
        {
            Engine.levelToLoad = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(index >= 0 && index < Engine.levels.Length ? Engine.levels[index] : "");
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed and writable here, unlike Unity, where Screen.width and Screen.height
        /// are read-only and follow the actual display.
        /// </summary>
        public static int width = 960;
        public static int height = 640;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool buttonDown;

        /// <summary>
        /// Only the left button (0) ever reports a press here; Unity also reports the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only for the life of the process, whereas Unity writes PlayerPrefs
        /// to persistent storage.
        /// </summary>
        static readonly Dictionary<string, double> values = new Dictionary<string, double>();

        public static int GetInt(string key)
        {
            double value;
            return values.TryGetValue(key, out value) ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            double value;
            return values.TryGetValue(key, out value) ? (float)value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
