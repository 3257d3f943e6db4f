// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, TMPro): only the members that src/ calls,
// plus Engine and Inspector, the engine's own part (scene, Inspector, frame loop), for example/ and tests/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Sprite : Object
    {
    }

    public class SerializeFieldAttribute : Attribute
    {
    }

    public enum Space
    {
        World,
        Self
    }

    public enum NetworkReachability
    {
        NotReachable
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

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only flips the flag; Unity also sends OnEnable or OnDisable to the object's behaviours,
        /// which nothing here does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        // The object and its children, active objects only.
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            found.AddRange(t.gameObject.components.OfType<T>());
            foreach (var child in t.children)
            {
                Collect(child, found);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    // No rotation: both spaces move along the same axes.
    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return _parent; }
            set
            {
                // Reparenting keeps localPosition as it is; Unity's parent setter keeps the world
                // position instead and adjusts the local one.
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }

        /// <summary>
        /// Adds to localPosition and ignores relativeTo and the parents; Unity's Translate moves in
        /// world units, so under a scaled parent the two differ.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) => localPosition = localPosition + translation;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Random
    {
        static System.Random _random = new System.Random();

        /// <summary>
        /// NextDouble never reaches 1, while Unity's Random.value can return 1.
        /// </summary>
        public static float value => (float)_random.NextDouble();

        public static int Range(int minInclusive, int maxExclusive) => _random.Next(minInclusive, maxExclusive);

        public static void InitState(int seed) => _random = new System.Random(seed);
    }

    public static class Application
    {
        // False as in a player build; a test may set it to take the editor's path.
        public static bool isEditor { get; set; }

        /// <summary>
        /// Always reports no connection; Unity reports the device's actual network state.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;

        public static void OpenURL(string url) => Console.WriteLine("Application: open " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The engine's own part: the scene's objects and the frame loop.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        // The previous scene's objects go; build creates the new scene's.
        public static void LoadScene(Action build)
        {
            objects.Clear();
            Time.timeSinceLevelLoad = 0;
            build();
        }

        // Calls each active MonoBehaviour's Start once, then its Update.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            // Only Start and Update are sent; Unity also sends Awake when a component is added,
            // which this loop never does.
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                Send(behaviour, "Update");
            }
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    // Fills a component's serialized fields as the Inspector does: name, value, name, value, ...
    public static class Inspector
    {
        public static T Fill<T>(T target, params object[] namesAndValues) where T : Component
        {
            for (int q = 0; q < namesAndValues.Length; q += 2)
            {
                var field = typeof(T).GetField((string)namesAndValues[q], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                field.SetValue(target, namesAndValues[q + 1]);
            }
            return target;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
