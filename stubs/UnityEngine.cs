// Stand-in for the Unity engine, which is not rebuilt: only the members that src/ calls, and the
// engine's own part that the scripts rest on (Awake, Start, Update, Invoke, coroutines on scaled
// time, trigger messages, scene loading). Engine, at the bottom, is the host's side of it: the
// example and the tests load scenes, run frames and touch triggers through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Truth here only checks for a null reference. In Unity a destroyed object also counts as
        /// false, and this stub has no Destroy.
        /// </summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                foreach (Component component in components.ToArray())
                    Engine.Wake(component);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
                Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) => Engine.Later(this, time, () => Engine.Send(this, methodName));

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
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
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public class Sprite : Object
    {
    }

    public class Collider : Component
    {
        // The host's side: the other collider now overlaps this trigger.
        public void Touch(Collider other) => Engine.overlaps.Add(new Engine.Overlap { trigger = this, other = other });
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        // What the wheel rests on, set by the host; null while it is in the air.
        public Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            // The ground is whatever the host set, with no physics query. Unity instead reports
            // what the wheel actually touches.
            return ground != null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        // The device's language; this machine's, until the host sets another.
        public static SystemLanguage systemLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English;

        // The scene is replaced at the start of the next frame, as the engine does.
        public static void LoadLevel(int index) => Engine.pending = index;
        public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(Engine.Scenes, name));
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public enum AndroidActivityIndicatorStyle { InversedLarge }

    // The device's spinner, kept as a state; its style is not drawn.
    public static class Handheld
    {
        public static bool activityIndicatorShown { get; private set; }

        /// <summary>
        /// The style is ignored here, whereas Unity on Android applies it to the spinner.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator() => activityIndicatorShown = true;
        public static void StopActivityIndicator() => activityIndicatorShown = false;
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to the console, whereas Unity writes them to its log.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Engine
    {
        /// <summary>
        /// Every frame lasts a fixed 1/64 second before scaling, whereas Unity measures the real
        /// time between frames.
        /// </summary>
        const float FrameTime = 1f / 64;
        // The build's scene list, and what builds a scene of it in code.
        public static string[] Scenes = { };
        public static Action<int> BuildScene;

        internal class Overlap { public Collider trigger, other; public bool entered; }
        class Timed { public MonoBehaviour owner; public float at; public int frame; public Action run; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Overlap> overlaps = new List<Overlap>();
        static readonly List<Timed> timed = new List<Timed>();
        internal static int pending = -1;
        static int frame;
        static float clock;

        public static void Frame()
        {
            if (pending >= 0)
                Load();
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour b in Live(o => true).Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (Overlap o in overlaps.ToArray().Where(o => o.trigger.gameObject.activeSelf && o.other.gameObject.activeSelf))
            {
                foreach (MonoBehaviour b in Live(g => g == o.trigger.gameObject))
                    Send(b, o.entered ? "OnTriggerStay" : "OnTriggerEnter", o.other);
                o.entered = true;
            }
            foreach (MonoBehaviour b in Live(o => true).Where(b => b.started))
                Send(b, "Update");
            foreach (Timed t in timed.Where(t => t.frame < frame && t.at <= clock).OrderBy(t => t.at).ToList())
            {
                timed.Remove(t);
                t.run();
            }
        }

        public static void Run(float seconds)
        {
            for (float s = 0; s < seconds; s += FrameTime)
                Frame();
        }

        public static void Reset()
        {
            objects.Clear();
            overlaps.Clear();
            timed.Clear();
            pending = -1;
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            Handheld.StopActivityIndicator();
            Analytics.Analytics.sent.Clear();
            Advertisements.Advertisement.Reset();
            Purchasing.IAPStore.bought.Clear();
        }

        static void Load()
        {
            objects.Clear();
            overlaps.Clear();
            timed.RemoveAll(t => t.owner != null);
            Application.loadedLevel = pending;
            Application.loadedLevelName = Scenes[pending];
            pending = -1;
            BuildScene(Application.loadedLevel);
        }

        static List<MonoBehaviour> Live(Func<GameObject, bool> where) =>
            objects.Where(o => o.activeSelf && where(o)).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        internal static void Wake(Component component)
        {
            if (component is MonoBehaviour b && !b.awake)
            {
                b.awake = true;
                Send(b, "Awake");
            }
        }

        internal static void Send(MonoBehaviour b, string method, params object[] args) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);

        // Runs later on scaled time, never in the frame that asked; owned work ends with its scene.
        internal static void Later(MonoBehaviour owner, float delay, Action run) =>
            timed.Add(new Timed { owner = owner, at = clock + delay, frame = frame, run = run });

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Later(owner, routine.Current is WaitForSeconds w ? w.seconds : 0, () => Resume(owner, routine));
        }
    }
}
