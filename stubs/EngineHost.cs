// Stand-in for the Unity engine's player loop and scene loading, which cannot run here. A host
// (the example, the tests) builds a scene's GameObjects, sets their Inspector fields, then calls
// Start and Step as the engine would; when the game asks Application.LoadLevel, Step returns and
// the host calls Clear and builds the next scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class EngineHost
    {
        public const float FrameTime = 1f / 30;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool running;
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, repeatRate;
        }

        /// <summary>Starts the scene built so far: Awake and OnEnable on every active object.</summary>
        public static void Start()
        {
            running = true;
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToList())
                o.Activate();
        }

        /// <summary>
        /// Runs frames for the given unscaled seconds, stopping after a frame that asked for
        /// another scene; returns the seconds not run.
        /// </summary>
        public static float Step(float seconds)
        {
            while (seconds > FrameTime / 2 && Application.levelToLoad == null)
            {
                Frame();
                seconds -= FrameTime;
            }
            return Application.levelToLoad == null ? 0 : Math.Max(seconds, 0);
        }

        /// <summary>Unloads the scene: OnDisable on what is active, then nothing is left.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToList())
                o.CallAll("OnDisable");
            objects.Clear();
            invocations.Clear();
            running = false;
        }

        /// <summary>A collider entering a trigger: the zone's scripts get OnTriggerEnter.</summary>
        public static void Collide(GameObject zone, GameObject other)
        {
            Collider zoneCollider = zone.GetComponent<Collider>();
            Collider otherCollider = other.GetComponent<Collider>();
            if (zone.activeInHierarchy && other.activeInHierarchy && zoneCollider && zoneCollider.enabled
                && otherCollider && otherCollider.enabled)
                zone.SendMessage("OnTriggerEnter", otherCollider);
        }

        static void Frame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Live())
                Call(behaviour, "Update");
            foreach (Invocation due in invocations.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (due.repeatRate > 0)
                    due.due += due.repeatRate;
                else
                    invocations.Remove(due);
                Call(due.target, due.method);
            }
            foreach (MonoBehaviour behaviour in Live())
                Call(behaviour, "OnGUI");
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && b.awoken).ToList();
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float repeatRate)
        {
            invocations.Add(new Invocation { target = target, method = method, due = Time.time + delay, repeatRate = repeatRate });
        }

        /// <summary>Calls a message by name, private methods too, passing value when it takes one.</summary>
        internal static void Call(MonoBehaviour target, string method, object value = null)
        {
            if (target.destroyed)
                return;
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
                methods[(type, method)] = info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(target, BindingFlags.DoNotWrapExceptions, null,
                    info.GetParameters().Length == 1 ? new[] { value } : null, null);
        }
    }
}
