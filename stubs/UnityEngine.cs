// Stands in for the Unity engine, which can't run here: what the scripts call, and Engine.Frame, one frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum KeyCode { W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        public static HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 here, so every frame is 0.02 seconds; in Unity it is the measured length
        /// of the last frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The argument is ignored. Unity adds the required component along with the one that needs
        /// it.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public string name, tag;
        public bool activeSelf = true;
        public List<Component> components = new();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// Only the flag changes here. Unity also calls OnDisable or OnEnable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new() { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public bool awake;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        // The object itself is looked at first, as in Unity; there is no hierarchy here.
        public T GetComponentInParent<T>() => GetComponent<T>();
    }

    public class Transform : Component
    {
        /// <summary>
        /// These are fixed axes here. In Unity, up and right follow the transform's rotation.
        /// </summary>
        public Vector3 position, up = new(0, 1, 0), right = new(1, 0, 0);
    }

    public class MonoBehaviour : Component { }

    // No sound device here: it counts its plays and logs a line.
    public class AudioSource : Component
    {
        public int plays;
        public void Play() => Debug.Log(gameObject.name + " plays sound " + ++plays);
    }

    // A unit box around the object's position.
    public class Collider2D : Component
    {
        public bool IsTouching(Collider2D o) =>
            Math.Abs(transform.position.x - o.transform.position.x) <= 1 && Math.Abs(transform.position.y - o.transform.position.y) <= 1;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    // The engine's part: one frame in Unity's order, on active objects only.
    public static class Engine
    {
        static HashSet<(Collider2D, Collider2D)> touching = new();

        public static void Frame()
        {
            // Awake runs at the start of the next frame here. Unity calls it as soon as the
            // component is added to an active object.
            foreach (Component c in Active().Where(c => !c.awake))
            {
                c.awake = true;
                Send(c, "Awake");
            }
            var colliders = Active().OfType<Collider2D>().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in colliders)
                foreach (Collider2D b in colliders.Where(b => b != a && a.IsTouching(b)))
                    if (now.Add((a, b)) && !touching.Contains((a, b)))
                        a.gameObject.components.ToList().ForEach(c => Send(c, "OnCollisionEnter2D", new Collision2D { collider = b }));
            touching = now;
            Active().ForEach(c => Send(c, "Update"));
            Active().ForEach(c => Send(c, "LateUpdate"));
        }

        static List<Component> Active() => GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

        // By name, private and inherited ones too; the most derived wins.
        static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, args);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    // The scenes are Unity's files: it keeps and logs the name of the scene loaded.
    public static class SceneManager
    {
        public static string loaded;

        public static void LoadScene(string name) => Debug.Log("Scene loaded: " + (loaded = name));
    }
}
