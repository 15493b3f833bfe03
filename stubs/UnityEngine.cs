// Stand-in for the Unity engine: the types and members that the game's scripts call, plainly
// behaving as in Unity, and Engine, the player loop that the host drives (scenes, frames, input).
// Written from those callers; it is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player loop: the host gives the build list and a builder for each scene's content,
    /// then runs frames with Step, passing the frame's input.
    /// </summary>
    public static class Engine
    {
        public static Action<string> Log = Console.WriteLine;
        public static Action<string> SceneBuilder = name => { };
        public static string[] BuildList = new string[0];
        public static string PrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "prefs");
        public static bool Quit;
        internal static int frame;
        internal static string pendingScene;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, string method, float due, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Destroys everything, kept objects too, for a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList())
                Object.Destroy(o);
            invokes.Clear();
            routines.Clear();
            touching.Clear();
            frame = 0;
            pendingScene = null;
            Quit = false;
            Input.mouseUp = false;
        }

        /// <summary>One frame: Start, the input, triggers, Update, invokes, coroutines, then a pending load.</summary>
        public static void Step(Action input = null)
        {
            frame++;
            foreach (MonoBehaviour b in Live())
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            input?.Invoke();
            Triggers();
            foreach (MonoBehaviour b in Live())
                if (b.started && Alive(b))
                    Send(b, "Update");
            foreach (var i in invokes.Where(i => i.due <= Time.time + 0.0001f).ToList())
            {
                invokes.Remove(i);
                if (i.owner.destroyed)
                    continue;
                if (i.rate >= 0)
                    invokes.Add((i.owner, i.method, i.due + i.rate, i.rate));
                Send(i.owner, i.method);
            }
            foreach (var r in routines.Where(r => r.due <= Time.time + 0.0001f).ToList())
            {
                routines.Remove(r);
                if (!r.owner.destroyed)
                    Resume(r.owner, r.routine);
            }
            LoadPending();
        }

        /// <summary>Destroys the objects not kept, then builds the scene that was asked for.</summary>
        public static void LoadPending()
        {
            string scene = pendingScene;
            if (scene == null)
                return;
            pendingScene = null;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
                Object.Destroy(o);
            Application.loadedLevelName = scene;
            SceneBuilder(scene);
        }

        internal static void Load(string scene)
        {
            if (Array.IndexOf(BuildList, scene) < 0)
                Log("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
            else
                pendingScene = scene;
        }

        static bool Alive(Component c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

        /// <summary>
        /// Any two active, enabled BoxColliders send OnTriggerEnter to each other on the first
        /// frame they overlap. Unity sends it only when one is a trigger and one has a Rigidbody,
        /// and it also sends OnTriggerStay and OnTriggerExit, which this stub never does.
        /// </summary>
        static void Triggers()
        {
            List<BoxCollider> boxes = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<BoxCollider>().Where(b => b.enabled).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j]))
                        now.Add((boxes[i], boxes[j]));
            var before = touching;
            touching = now;
            foreach (var (a, b) in now.Where(p => !before.Contains(p)).ToList())
            {
                a.gameObject.SendMessage("OnTriggerEnter", b);
                b.gameObject.SendMessage("OnTriggerEnter", a);
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float rate) => invokes.Add((owner, method, Time.time + time, rate));

        /// <summary>Runs a coroutine to its next yield: WaitForSeconds waits, anything else waits a frame.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0.001f)));
            }
            catch (Exception e)
            {
                Log(e.GetType().Name + ": " + e.Message + " (" + owner.GetType().Name + " coroutine)");
            }
        }

        /// <summary>Calls a message by name, private ones and those of base classes included; no receiver is no error.</summary>
        internal static void Send(Component c, string method, object arg = null)
        {
            if (!methods.TryGetValue((c.GetType(), method), out MethodInfo m))
            {
                for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
                methods[(c.GetType(), method)] = m;
            }
            // A message that no method receives is ignored without a word. Unity's SendMessage, by
            // default, logs an error when no receiver is found.
            if (m == null)
                return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + method + ")");
            }
        }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// Destruction happens at once: the object leaves Engine's list and equals null in the same
        /// frame. Unity waits until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            if (obj is GameObject go)
                go.DestroyObject();
            else
                ((Component)obj).DestroyComponent();
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            (obj as GameObject ?? ((Component)obj).gameObject).kept = true;
        }

        /// <summary>A destroyed object equals null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// Turning an object on only sets the flag; no OnEnable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            if (!value && activeInHierarchy)
                Disable();
            active = value;
        }

        void Disable()
        {
            foreach (Component c in components.ToList())
                if (c.enabled)
                    Engine.Send(c, "OnDisable");
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.active)
                    child.gameObject.Disable();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the components it requires first; Awake runs at once.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null)
                    AddComponent(r.type);
            // Awake is sent at once even on an inactive object. Unity delays Awake until the
            // object first becomes active.
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Send(c, "Awake");
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
                foreach (Component c in components.ToList())
                    if (!c.destroyed)
                        Engine.Send(c, methodName, value);
        }

        internal void DestroyObject()
        {
            if (activeInHierarchy)
                Disable();
            foreach (Transform child in transform.children.ToList())
                child.gameObject.DestroyObject();
            foreach (Component c in components)
                c.destroyed = true;
            transform.parent = null;
            destroyed = true;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        bool on = true;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on && !value && gameObject.activeInHierarchy)
                    Engine.Send(this, "OnDisable");
                on = value;
            }
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void DestroyComponent()
        {
            if (on && gameObject.activeInHierarchy)
                Engine.Send(this, "OnDisable");
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>World position is the parent's position plus localPosition; rotation is the z angle alone.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting a parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
                position = world;
            }
        }

        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 eulers) => localEulerAngles += eulers;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    }

    /// <summary>Thirty frames a second.</summary>
    public static class Time
    {
        /// <summary>
        /// Time advances only with Step, one thirtieth of a second a frame, however long a frame
        /// really takes. Unity's time and deltaTime follow real elapsed time.
        /// </summary>
        public static float deltaTime => 1f / 30;
        public static float time => Engine.frame / 30f;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
    }

    public enum KeyCode { Escape }

    /// <summary>Set by the host: the mouse's screen point, the release frame, the keys held.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseUp;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public enum ScreenOrientation { LandscapeLeft }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static ScreenOrientation orientation;
    }

    /// <summary>One screen unit is one world unit.</summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel => Array.IndexOf(Engine.BuildList, loadedLevelName);
        public static void LoadLevel(string name) => Engine.Load(name);

        public static void Quit()
        {
            Engine.Log("Application.Quit");
            Engine.Quit = true;
        }
    }

    /// <summary>Kept as key=value lines in Engine.PrefsFile.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Engine.PrefsFile)));
            File.WriteAllLines(Engine.PrefsFile, prefs.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(Engine.PrefsFile))
                return new Dictionary<string, int>();
            return File.ReadAllLines(Engine.PrefsFile).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 offset) ? offset : new Vector2(0, 0);
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        public Material sharedMaterial = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
    }

    /// <summary>A box from the position, the size and the scale; depth is not looked at.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < Math.Abs(size.x * transform.localScale.x) + Math.Abs(other.size.x * other.transform.localScale.x)
                && Math.Abs(a.y - b.y) * 2 < Math.Abs(size.y * transform.localScale.y) + Math.Abs(other.size.y * other.transform.localScale.y);
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
    }
}
