// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the
// game's scripts call, with the engine's behaviour where a job depends on it. The frame loop that
// the engine runs is in EngineHost.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference tests false here; Unity also makes a destroyed object test false,
        /// and this operator never reads the destroyed flag.
        /// </summary>
        public static implicit operator bool(Object obj) { return obj != null; }

        /// <summary>
        /// Removal happens at once and no OnDisable or OnDestroy is sent; Unity waits until the end
        /// of the frame to destroy and sends both to a script.
        /// </summary>
        public static void Destroy(Component component)
        {
            component.destroyed = true;
            component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            List<GameObject> wasActive = EngineHost.objects.Where(o => o.IsUnder(this) && o.activeInHierarchy).ToList();
            activeSelf = value;
            if (!EngineHost.running)
                return;
            foreach (GameObject o in EngineHost.objects.Where(o => o.IsUnder(this)).ToList())
            {
                if (o.activeInHierarchy && !wasActive.Contains(o))
                    o.Activate();
                else if (!o.activeInHierarchy && wasActive.Contains(o))
                    o.CallAll("OnDisable");
            }
        }

        bool IsUnder(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
        }

        /// <summary>Awake once, then OnEnable, as the engine does when an object becomes active.</summary>
        internal void Activate()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Activate();
        }

        internal void CallAll(string message)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                EngineHost.Call(behaviour, message);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && EngineHost.running && activeInHierarchy)
                behaviour.Activate();
            return component;
        }

        /// <summary>Calls the named method, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                EngineHost.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name)
        {
            return EngineHost.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return EngineHost.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool destroyed;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                EngineHost.Call(this, "Awake");
            }
            if (enabled)
                EngineHost.Call(this, "OnEnable");
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.Schedule(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.Schedule(this, methodName, time, repeatRate);
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: assigning it changes no local values, whereas Unity's setter keeps the
        /// world position and so rewrites the local position, rotation and scale.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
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

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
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

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class GUIStyle { }

    public class Renderer : Component
    {
        public Material material;
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float time, deltaTime;
        public static float timeScale = 1;
    }

    public static class Mathf
    {
        /// <summary>
        /// For negative t the C# remainder stays negative, so the result drops below zero (t =
        /// -0.5, length 1 gives -0.5); Unity first wraps t into 0..2·length and gives 0.5.
        /// </summary>
        public static float PingPong(float t, float length)
        {
            float phase = t % (2 * length);
            return length - Math.Abs(phase - length);
        }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

        public static int Max(int a, int b) { return Math.Max(a, b); }

        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("Debug.Log: " + message); }
    }

    public static class Application
    {
        /// <summary>Stand-in only: the last URL opened, and the scene asked for and not loaded yet.</summary>
        public static string openedURL, levelToLoad;

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
            Console.WriteLine("Application.LoadLevel: " + name);
        }
    }

    /// <summary>Kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static void SetString(string key, string value) { values[key] = value; }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static void DeleteAll() { values.Clear(); }
    }

    public enum TouchScreenKeyboardType { Default }

    public class TouchScreenKeyboard
    {
        /// <summary>Stand-in only: the keyboard opened last, which the host types into.</summary>
        public static TouchScreenKeyboard opened;
        public string text;
        public bool active, done;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type)
        {
            return opened = new TouchScreenKeyboard { text = text, active = true };
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
