// Stand-in for the Unity engine (UnityEngine), the host that runs the game's scripts: no engine
// runs here. It holds the members that the game's files call, working on one scene, and the
// host's own part in Engine: frames, emptying the scene, and prefabs for Resources.Load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// With no == overload here, a destroyed object still compares unequal to null, unlike Unity,
    /// where it compares equal to null once destroyed.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// A component's name is its own field, null unless set, unlike Unity, where a component's
        /// name is its GameObject's name.
        /// </summary>
        public string name;

        /// <summary>
        /// Copies a GameObject with its children and components into the scene; fields that point
        /// into the original hierarchy point into the copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var copies = new Dictionary<Object, Object>();
            // The cast makes a component original throw here, unlike Unity, which clones the
            // component's whole GameObject and returns the copied component.
            GameObject copy = ((GameObject)original).copy(null, copies);
            foreach (Component component in copies.Values.OfType<Component>())
                component.remap(copies);
            copy.enterScene();
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = Engine.scene.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
            Array typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }

        /// <summary>
        /// Takes only a GameObject, and a component passed here throws on the cast. The GameObject
        /// and its children leave the scene at once and no OnDestroy runs, unlike Unity, which
        /// destroys at the end of the frame and also removes single components. The object also
        /// stays under its parent, so the parent's GetComponentsInChildren still finds it while it
        /// is active.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).leaveScene();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool active = true;

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            attach(new Transform());
            if (inScene)
                enterScene();
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Neither OnEnable nor OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value && inScene)
                awake();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            Component component = attach((Component)Activator.CreateInstance(type));
            if (inScene && activeInHierarchy)
                component.call("Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        Component attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal IEnumerable<GameObject> subtree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.subtree()));
        }

        internal GameObject copy(Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name, false) { active = active };
            transform.copyTo(copy.transform, parent);
            copies[this] = copy;
            copies[transform] = copy.transform;
            foreach (Component component in components.Skip(1))
                copies[component] = copy.attach(component.clone());
            foreach (Transform child in transform.children)
                child.gameObject.copy(copy.transform, copies);
            return copy;
        }

        internal void enterScene()
        {
            foreach (GameObject o in subtree())
            {
                o.inScene = true;
                Engine.scene.Add(o);
            }
            awake();
        }

        internal void leaveScene()
        {
            foreach (GameObject o in subtree())
            {
                o.inScene = false;
                Engine.scene.Remove(o);
            }
        }

        void awake()
        {
            foreach (GameObject o in subtree().Where(o => o.activeInHierarchy).ToList())
                foreach (Component component in o.components.ToList())
                    component.call("Awake");
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.subtree().Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        /// <summary>
        /// Only parameterless methods are called, and a message that no component takes is ignored,
        /// where Unity reports an error by default.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in gameObject.components.ToList())
                component.invoke(methodName);
        }

        /// <summary>
        /// Runs a lifecycle method found by name as the engine does: Awake and Start once only,
        /// Update only once Start has run.
        /// </summary>
        internal void call(string method)
        {
            if (method == "Awake" ? awoken : method == "Start" ? started : !started)
                return;
            awoken |= method == "Awake";
            started |= method == "Start";
            invoke(method);
        }

        void invoke(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public
                | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (found != null)
                    found.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal Component clone()
        {
            // MemberwiseClone copies every field, private ones included, and leaves lists shared
            // with the original, unlike Unity, which copies serialized fields and gives the clone
            // its own collections.
            var copy = (Component)MemberwiseClone();
            copy.awoken = copy.started = false;
            return copy;
        }

        internal void remap(Dictionary<Object, Object> copies)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(this) is Object value && copies.TryGetValue(value, out Object copy))
                        field.SetValue(this, copy);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        /// <summary>The rotation, in degrees about each axis, that a tween turns.</summary>
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            // The parent's rotation and scale play no part in position, unlike Unity.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                position = world;
            }
        }

        internal void copyTo(Transform copy, Transform copyParent)
        {
            copy.parentTransform = copyParent;
            if (copyParent != null)
                copyParent.children.Add(copy);
            copy.localPosition = localPosition;
            copy.localEulerAngles = localEulerAngles;
        }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf
    {
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
        public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            Engine.assets.TryGetValue(path, out asset);
            return asset;
        }
    }

    /// <summary>Integer settings kept in a file, so that a saved value outlives the program.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are written to the file only by Save, unlike Unity, which also saves them when
        /// the application quits.
        /// </summary>
        static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        /// <summary>The host's choice of file; setting it reads the values anew from there.</summary>
        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, int> saved()
        {
            if (values == null)
                values = File.Exists(file)
                    ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return saved().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            saved()[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(file, saved().Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>The engine's own part, which no engine API exposes: the host calls it.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Starts the components not yet started, then updates them all.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (string method in new[] { "Start", "Update" })
                foreach (Behaviour behaviour in scene.ToList().Where(o => o.inScene && o.activeInHierarchy)
                    .SelectMany(o => o.components.OfType<Behaviour>().ToList()))
                    if (behaviour.enabled && behaviour.gameObject.inScene)
                        behaviour.call(method);
        }

        public static void ClearScene()
        {
            foreach (GameObject o in scene.ToList())
                o.leaveScene();
        }

        /// <summary>Keeps the object, out of the scene, as an asset that Resources.Load finds by name.</summary>
        public static void RegisterPrefab(string name, GameObject prefab)
        {
            prefab.leaveScene();
            assets[name] = prefab;
        }
    }
}
