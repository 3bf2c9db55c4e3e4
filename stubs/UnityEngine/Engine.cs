// Stand-in for the Unity engine: the frame loop that the host drives, time, scenes, quitting, saved
// prefs, the log, the screen and the listener's volume. It is not Unity; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: it boots a scene, and each Frame call runs one frame as Unity
    /// orders it: Start, FixedUpdate and physics in 0.02 s steps, Update, invokes, coroutines, then
    /// destroys and the scene load at the end of the frame.
    /// </summary>
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        const double Epsilon = 1e-5;

        /// <summary>The file PlayerPrefs.Save writes and Boot reads.</summary>
        public static string PrefsPath = "playerprefs.txt";

        public static bool HasQuit { get; internal set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double time, fixedTime, levelStart;
        internal static float deltaTime;
        internal static bool inFixedStep;
        internal static string scene, sceneToLoad;
        static int frame;

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        /// <summary>Starts the game afresh in an empty scene: time 0, no input, prefs read from PrefsPath.</summary>
        public static void Boot(string sceneName)
        {
            objects.Clear();
            coroutines.Clear();
            invocations.Clear();
            destroys.Clear();
            time = fixedTime = levelStart = 0;
            deltaTime = 0;
            frame = 0;
            scene = sceneName;
            sceneToLoad = null;
            HasQuit = false;
            Input.Reset();
            Physics2D.Reset();
            Screen.Reset();
            AudioListener.volume = 1f;
            PlayerPrefs.Load();
        }

        /// <summary>A prefab: an object outside the scene that Instantiate copies.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        /// <summary>Runs frames of deltaTime for the given seconds, or until the game quits.</summary>
        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            int frames = (int)Math.Ceiling(seconds / deltaTime - 1e-3);
            for (int i = 0; i < frames && !HasQuit; i++)
            {
                Frame(deltaTime);
            }
        }

        public static void Frame(float deltaTime)
        {
            if (HasQuit)
            {
                return;
            }
            frame++;
            Engine.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    if (Call(behaviour, "Start") is IEnumerator routine)
                    {
                        StartCoroutine(behaviour, routine);
                    }
                }
            }
            inFixedStep = true;
            while (fixedTime + FixedStep <= time + Epsilon)
            {
                fixedTime += FixedStep;
                Send("FixedUpdate");
                Physics2D.Step(FixedStep);
            }
            inFixedStep = false;
            Send("Update");
            foreach (var invocation in invocations.ToList())
            {
                if (invocation.owner.destroyed)
                {
                    invocations.Remove(invocation);
                }
                else if (time + Epsilon >= invocation.due)
                {
                    if (invocation.rate > 0)
                    {
                        invocation.due += invocation.rate;
                    }
                    else
                    {
                        invocations.Remove(invocation);
                    }
                    Call(invocation.owner, invocation.method);
                }
            }
            foreach (var coroutine in coroutines.ToList())
            {
                // A coroutine here stops only when its owner is destroyed, so it keeps running
                // while its object is inactive; Unity stops a behaviour's coroutines when its
                // GameObject is deactivated.
                if (coroutine.owner.destroyed)
                {
                    coroutines.Remove(coroutine);
                }
                else if (frame >= coroutine.wakeFrame && time + Epsilon >= coroutine.wakeTime)
                {
                    Step(coroutine);
                }
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (var entry in destroys.ToList())
            {
                if (time + Epsilon >= entry.due)
                {
                    destroys.Remove(entry);
                    DestroyNow(entry.target);
                }
            }
            if (sceneToLoad != null)
            {
                // Any scene name is taken, and every object is destroyed so the new scene starts
                // empty, because this stub has no scene contents to load; Unity creates the loaded
                // scene's objects and reports an error for a scene missing from the build
                // settings.
                foreach (var gameObject in objects.ToList())
                {
                    DestroyNow(gameObject);
                }
                destroys.Clear();
                scene = sceneToLoad;
                sceneToLoad = null;
                levelStart = time;
                Debug.Log("Loaded scene " + scene);
            }
            Input.EndFrame();
        }

        static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.isDestroyed)
            {
                return;
            }
            objects.Remove(gameObject);
            // OnDestroy goes to every behaviour of the object, even if the object was never
            // active; Unity calls OnDestroy only on objects that have been active.
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, "OnDestroy");
            }
            gameObject.isDestroyed = true;
        }

        internal static void Destroy(GameObject gameObject, float t)
        {
            if (objects.Contains(gameObject))
            {
                destroys.Add((gameObject, time + t));
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        // Runs the routine to its next yield: null waits one frame, WaitForSeconds until its time.
        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.wakeFrame = frame + 1;
            coroutine.wakeTime = coroutine.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = time + delay, rate = rate });
        }

        static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.destroyed;

        internal static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(string method)
        {
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, method);
                }
            }
        }

        /// <summary>Calls a behaviour's method by name, private ones too; nothing when it has none.</summary>
        internal static object Call(MonoBehaviour behaviour, string name, object argument = null)
        {
            var type = behaviour.GetType();
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name);
                }
                methods[(type, name)] = method;
            }
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public static class Time
    {
        public static float time => (float)(Engine.inFixedStep ? Engine.fixedTime : Engine.time);
        public static float deltaTime => Engine.inFixedStep ? fixedDeltaTime : Engine.deltaTime;
        public static float fixedDeltaTime => Engine.FixedStep;
        public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelStart);
    }

    public static class Application
    {
        /// <summary>Runs OnApplicationQuit on every behaviour, saves the prefs, and stops the frames.</summary>
        public static void Quit()
        {
            if (Engine.HasQuit)
            {
                return;
            }
            foreach (var behaviour in Engine.Behaviours())
            {
                Engine.Call(behaviour, "OnApplicationQuit");
            }
            PlayerPrefs.Save();
            Engine.HasQuit = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void DeleteAll() => values.Clear();

        /// <summary>Writes every key to Engine.PrefsPath, one "int|float, key, value" line each, tab-separated.</summary>
        public static void Save()
        {
            // Unity keeps prefs in a platform store such as the registry; this stub writes a plain
            // text file at Engine.PrefsPath, which Boot reads back.
            File.WriteAllLines(Engine.PrefsPath, values.Select(p =>
                (p.Value is int ? "int" : "float") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }

        internal static void Load()
        {
            values.Clear();
            if (!File.Exists(Engine.PrefsPath))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(Engine.PrefsPath))
            {
                var parts = line.Split('\t');
                values[parts[1]] = parts[0] == "int"
                    ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes only to standard output, with no log type or stack trace as the Unity console
        /// shows.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
        public static int width { get; private set; }
        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // The new size applies at once here; Unity switches resolution only when the current
            // frame is finished.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        /// <summary>
        /// Every Boot restores a fixed 1024 by 768 window; in Unity the starting size comes from
        /// the player settings and display.
        /// </summary>
        internal static void Reset() => SetResolution(1024, 768, false);
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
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
        /// <summary>Takes effect at the end of the frame; the last call of the frame wins.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}
