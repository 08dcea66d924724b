// Stand-in for the Unity engine (UnityEngine): not Unity, and no renderer. It does on the console
// only what the game's scripts call: objects and components under their parents, the life cycle,
// Find, SendMessage, Invoke, scenes, a tap's raycast, frame time, PlayerPrefs kept in a file and the
// system language.
// Host is the part that the host program (the Player) drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Only a GameObject is removed, and at once; a component passed here is left in place.
            // Unity destroys a component too and does so after the current frame's updates.
            if (obj is GameObject gameObject) { Host.Remove(gameObject); }
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            if (obj is GameObject gameObject) { gameObject.keep = true; }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool keep;
        internal bool destroyed;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) { Host.Wake(this); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            Host.Wake(this);
            return component;
        }

        // A script is found only where it was attached; an engine component is added on first request.
        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            // Unity gives null for any component that is not attached. This stub gives null only
            // for scripts and attaches a new engine component, such as a Collider, on first
            // request.
            if (found != null || typeof(MonoBehaviour).IsAssignableFrom(typeof(T))) { return found; }
            return Attach((T)Activator.CreateInstance(typeof(T)));
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                // A component without the method is passed over in silence, where Unity by default
                // logs an error when no component receives the message.
                MethodInfo method = component.GetType().GetMethod(methodName, Host.Methods);
                if (method == null) { continue; }
                ParameterInfo[] parameters = method.GetParameters();
                method.Invoke(component, parameters.Length == 0 ? null
                    : new[] { Convert.ChangeType(value, parameters[0].ParameterType) });
            }
        }

        // The object of that name that is active in the hierarchy; where none of that name exists at all, the scene's content.
        public static GameObject Find(string name)
        {
            // Unity's Find gives null whenever no active object has the name. This stub gives null
            // only when an object of that name exists but is inactive, and otherwise makes a new
            // one.
            GameObject found = Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
            if (found == null && !Host.objects.Any(o => o.name == name)) { found = new GameObject(name); }
            return found;
        }

        private T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Pending { behaviour = this, method = methodName, time = time });
        }

        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, Host.Methods, Type.EmptyTypes)?.Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    public class RectTransform : Transform { }

    public class Collider : Component { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() { PlayOneShot(clip); }

        /// <summary>
        /// Stop does nothing here, and Play only prints the clip's name, where Unity plays and
        /// stops the sound.
        /// </summary>
        public void Stop() { }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) { Console.WriteLine("sound: " + clip.name); }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1.0f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Ray
    {
        internal GameObject target;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct Touch
    {
        public int fingerId;
    }

    public class Camera : Component
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position) => new Ray { target = Input.target };
    }

    public static class Physics
    {
        // Hits the collider object that the host's tap points at, while it is active.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            if (ray.target == null || ray.target.destroyed || !ray.target.activeInHierarchy) { return false; }
            hitInfo.collider = ray.target.GetComponent<Collider>();
            return true;
        }
    }

    public static class Input
    {
        internal static bool clicked;
        internal static GameObject target;

        /// <summary>
        /// The mouse position is always zero and no touch is ever reported, unlike Unity.
        /// </summary>
        public static Vector3 mousePosition => new Vector3();
        public static Touch[] touches => new Touch[0];

        public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum SystemLanguage { English, Japanese }

    public static class Application
    {
        /// <summary>
        /// Read from the LANG environment variable and limited to two values, where Unity reports
        /// the operating system's language from its full list.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? string.Empty).StartsWith("ja")
                ? SystemLanguage.Japanese : SystemLanguage.English;
    }

    public static class Resources
    {
        // The art and sounds are not part of the project: a blank placeholder named by its path.
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }

    // Kept in a file of the working directory, written by Save (and by the host when it quits).
    public static class PlayerPrefs
    {
        private const string FILE = "PlayerPrefs.txt";
        private static Dictionary<string, string> data;

        private static Dictionary<string, string> Data => data ??= File.Exists(FILE)
            ? File.ReadAllLines(FILE).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0) =>
            Data.TryGetValue(key, out string v) && v.StartsWith("i:") ? int.Parse(v.Substring(2)) : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            Data.TryGetValue(key, out string v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;

        public static void SetInt(string key, int value) { Data[key] = "i:" + value; }

        public static void SetString(string key, string value) { Data[key] = "s:" + value; }

        public static void DeleteAll() { Data.Clear(); }

        public static void Save()
        {
            File.WriteAllLines(FILE, Data.Select(p => p.Key + "\t" + p.Value));
        }
    }

    // What the host program does for the engine: scenes, frames, taps and button presses.
    public static class Host
    {
        internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public const float FrameTime = 1.0f / 30.0f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pendingScene;
        private static bool loading;

        internal class Pending
        {
            public MonoBehaviour behaviour;
            public string method;
            public float time;
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // One frame: Start, the UI's input, Update, Invoke and tweens; a scene asked for loads at either end.
        public static void Frame(Action input = null)
        {
            Time.deltaTime = FrameTime;
            if (pendingScene != null) { Load(); }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.awoken && !b.started && Live(b)))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            input?.Invoke();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started && Live(b))) { behaviour.Call("Update"); }
            foreach (Pending invoke in invokes.ToList())
            {
                invoke.time -= FrameTime;
                if (invoke.time > 0) { continue; }
                invokes.Remove(invoke);
                if (!invoke.behaviour.gameObject.destroyed) { invoke.behaviour.Call(invoke.method); }
            }
            iTween.Step(FrameTime);
            Input.clicked = false;
            Input.target = null;
            if (pendingScene != null) { Load(); }
        }

        public static void Tap(string tag)
        {
            Input.clicked = true;
            Input.target = objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        // A UI button: the public method on the script of an active object that has it.
        public static bool Press(string methodName, string argument)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
                if (method == null) { continue; }
                object value = int.TryParse(argument, out int number) ? number : argument;
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                return true;
            }
            return false;
        }

        public static IEnumerable<string> Show()
        {
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToList())
            {
                foreach (Component component in o.components)
                {
                    if (component is UI.Text text && !string.IsNullOrEmpty(text.text)) { yield return o.name + ": " + text.text.Replace("\n", "\\n"); }
                    if (component is UI.Image image && image.sprite != null) { yield return o.name + ": " + image.sprite.name; }
                }
            }
        }

        internal static void Wake(GameObject gameObject)
        {
            if (loading || gameObject.destroyed || !gameObject.activeInHierarchy) { return; }
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (GameObject child in objects.Where(o => o.transform.parent == gameObject.transform).ToList()) { Wake(child); }
        }

        internal static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
        }

        private static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject o in objects.Where(o => !o.keep).ToList()) { Remove(o); }
            loading = true;
            scenes[name]();
            loading = false;
            foreach (GameObject o in objects.ToList()) { Wake(o); }
        }

        private static bool Live(MonoBehaviour behaviour) =>
            behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.destroyed;

        private static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}
