// Stand-in for the engine's player loop and scene loading. player/ registers a builder per scene,
// boots the first one and runs frames; each frame runs Start where due, FixedUpdate, Update, the due
// Invokes, then the Destroys and a requested scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double now;
        internal static Scene active;
        private static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        private static readonly Dictionary<string, int> indices = new Dictionary<string, int>();
        private static int? pending;

        internal class Invocation
        {
            public readonly MonoBehaviour target;
            public readonly string method;
            public readonly double time;

            public Invocation(MonoBehaviour target, string method, double time)
            {
                this.target = target;
                this.method = method;
                this.time = time;
            }
        }

        // The scene's objects, and those kept across loads, in drawing order.
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        public static void Register(int buildIndex, string name, Action build)
        {
            builders[buildIndex] = build;
            indices[name] = buildIndex;
        }

        // Takes an object out of the scene, as a prefab asset that is only copied.
        public static GameObject Prefab(GameObject asset)
        {
            objects.Remove(asset);
            return asset;
        }

        // Drops every object, kept ones too, and loads the scene at once.
        public static void Boot(int buildIndex)
        {
            foreach (GameObject go in objects.ToArray())
            {
                Remove(go);
            }
            keys.Clear();
            destroying.Clear();
            Load(buildIndex);
        }

        // The key is down during the next frame.
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Frame()
        {
            now += step;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            // FixedUpdate runs exactly once per frame here; Unity runs it zero or more times per
            // frame to keep a fixed rate.
            Each("FixedUpdate");
            Each("Update");
            foreach (Invocation due in invokes.Where(i => i.time <= now + 1e-6).OrderBy(i => i.time).ToList())
            {
                invokes.Remove(due);
                if (!due.target.gameObject.destroyed)
                {
                    Call(due.target, due.method);
                }
            }
            keys.Clear();
            foreach (GameObject go in destroying.ToArray())
            {
                Remove(go);
            }
            destroying.Clear();
            if (pending != null)
            {
                foreach (GameObject go in objects.Where(o => !o.kept).ToArray())
                {
                    Remove(go);
                }
                Load(pending.Value);
            }
        }

        internal static void Request(int buildIndex)
        {
            if (builders.ContainsKey(buildIndex))
            {
                pending = buildIndex;
            }
            else
            {
                Debug.Log("scene with build index " + buildIndex + " couldn't be loaded");
            }
        }

        internal static void Request(string name)
        {
            Request(indices.TryGetValue(name, out int buildIndex) ? buildIndex : -1);
        }

        internal static void Awake(GameObject go)
        {
            foreach (Component component in go.components.ToArray())
            {
                // Awake runs only at load or Instantiate and only on active objects; unlike Unity,
                // a script whose object is activated later never gets Awake here.
                if (component is MonoBehaviour script && go.activeSelf)
                {
                    Call(script, "Awake");
                }
            }
        }

        // Calls a script's method by name, private ones too; an exception is logged and the loop goes on.
        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            // Private methods are found too, and a method whose parameter count differs from the
            // arguments is skipped without any message, unlike Unity's SendMessage, which reports
            // a missing receiver.
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null || info.GetParameters().Length != args.Length)
            {
                return;
            }
            try
            {
                info.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }

        private static void Load(int buildIndex)
        {
            pending = null;
            active = new Scene(buildIndex, indices.First(pair => pair.Value == buildIndex).Key);
            int first = objects.Count;
            builders[buildIndex]();
            foreach (GameObject go in objects.GetRange(first, objects.Count - first))
            {
                Awake(go);
            }
        }

        private static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(i => i.target.gameObject == go);
        }

        private static List<MonoBehaviour> Scripts()
        {
            return objects.ToArray().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        private static bool Runs(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed;
        }

        private static void Each(string method)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && Runs(script))
                {
                    Call(script, method);
                }
            }
        }
    }
}
