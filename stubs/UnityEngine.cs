// Stand-in for the Unity engine, the host of the game's scripts, which can't be had here. It holds only
// the engine members that the scripts, the start and the tests call, does their part for real (saved
// PlayerPrefs, game time, messages to scripts, copies of prefabs) and draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum RuntimePlatform { Android }

    public class Object
    {
        public string name;
        static readonly List<GameObject> destroyed = new List<GameObject>();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            foreach (var c in original.components) copy.Add((Component)c.MemberwiseClone());
            copy.transform.position = position;
            return copy;
        }

        // The object stays in the scene until the end of the frame.
        public static void Destroy(GameObject obj) => destroyed.Add(obj);

        // For the host: ends the frame, removing what was destroyed in it.
        public static void EndFrame()
        {
            foreach (var o in destroyed) GameObject.live.Remove(o);
            destroyed.Clear();
        }
    }

    public class GameObject : Object
    {
        // The scene: every live object, oldest first. A new GameObject joins it.
        public static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Add(new Transform());
            foreach (var t in components) Add((Component)Activator.CreateInstance(t));
            live.Add(this);
        }

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;

        // Calls the method of that name, public or not, on every script of this object, if it is active.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeSelf) return;
            var received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
            {
                var m = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) continue;
                received = true;
                m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                throw new MissingMethodException($"SendMessage {methodName} has no receiver on {name}");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public void Translate(Vector3 translation) => position += translation;
    }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public void AddForce(Vector2 force) => velocity += force * (1f / mass);
    }

    public static class Physics2D
    {
        // Moves every live body by its velocity over one physics step.
        public static void Simulate(float step)
        {
            foreach (var o in GameObject.live)
                if (o.activeSelf && o.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                    o.transform.position += (Vector3)(body.velocity * step);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public Vector2 normalized
        {
            get
            {
                var length = (float)Math.Sqrt(x * x + y * y);
                return length > 1e-5f ? new Vector2(x / length, y / length) : new Vector2(0, 0);
            }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Time
    {
        static double now;
        public static float time => (float)now;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;

        // For the host: a frame of that many real seconds passes; game time moves by it times timeScale.
        public static void Advance(float seconds) => now += seconds * timeScale;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
    }

    // Keeps its keys in PlayerPrefs.txt in the working folder; Save writes them there.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, string> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        // For the host, to show what is saved.
        public static IReadOnlyDictionary<string, string> all => prefs;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void DeleteAll() => prefs.Clear();
        public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static class Input
    {
        // The device's tilt; the host sets it.
        public static Vector3 acceleration;
    }

    public static class Application
    {
        // The stand-in plays the phone that the game is built for.
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int targetFrameRate = -1;
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // No scene is built: the host reads which one was asked for last.
        public static int lastLoaded = -1;
        public static void LoadScene(int sceneBuildIndex) => lastLoaded = sceneBuildIndex;
    }
}
