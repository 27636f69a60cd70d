// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. Engine is the hook for the host program: it knows the scenes and runs frames at a fixed
// step (Start, FixedUpdate with the physics step, Update, coroutines, then destroys and loads).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Unscaled length of a frame, and the fixed physics step.</summary>
        public const double Step = 0.02;
        /// <summary>Scene builders by name; the host program fills it.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Exceptions thrown by scripts, as Unity's console would show them.</summary>
        public static readonly List<string> Errors = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        /// <summary>Scenes loaded since the start.</summary>
        public static int Loads { get; private set; }
        internal static int loading, frame;
        internal static double time, realtime;
        internal static bool inFixed;
        static double fixedTime;
        internal static string activeScene = "";
        static string pendingScene;
        static AsyncOperation pendingLoad;

        /// <summary>Every GameObject in the scene (not destroyed, not a prefab).</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(o => o.Live).ToArray();

        /// <summary>Makes an object that is no part of the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.asset = true;
            return go;
        }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            frame++;
            double dt = Step * Time.timeScale;
            time += dt;
            realtime += Step;
            foreach (var b in Behaviours())
                if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
            fixedTime += dt;
            while (fixedTime >= Step - 1e-9)
            {
                fixedTime -= Step;
                inFixed = true;
                foreach (var b in Behaviours()) if (Runs(b) && b.started) Send(b, "FixedUpdate");
                Physics.Simulate((float)Step);
                inFixed = false;
            }
            foreach (var b in Behaviours()) if (Runs(b) && b.started) Send(b, "Update");
            foreach (var r in routines.ToArray())
            {
                if (r.done) continue;
                if (r.owner.destroyed || !r.invoke && !r.owner.gameObject.activeInHierarchy) r.done = true;
                else if (r.Ready) r.Step();
            }
            routines.RemoveAll(r => r.done);
            foreach (var d in doomed.Where(d => d.at <= time + 1e-9).ToArray())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
            if (pendingScene != null) LoadNow();
        }

        /// <summary>Runs frames for the given unscaled seconds.</summary>
        public static void Run(double seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
        }

        /// <summary>Destroys everything and starts the clock again, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToArray()) DestroyNow(o);
            routines.Clear();
            doomed.Clear();
            Errors.Clear();
            Physics.Clear();
            pendingScene = null;
            activeScene = "";
            time = realtime = fixedTime = 0;
            Time.timeScale = 1f;
        }

        static MonoBehaviour[] Behaviours()
            => Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Sends Awake (once) and OnEnable to the active behaviours of a newly active hierarchy.</summary>
        internal static void Wake(GameObject go)
        {
            if (loading > 0) return;
            foreach (var b in go.Hierarchy().Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
            {
                if (b.destroyed || !b.gameObject.activeInHierarchy) continue;
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
                if (b.enabled) Send(b, "OnEnable");
            }
        }

        /// <summary>Calls a method by name, private ones and those of base classes included.</summary>
        internal static bool Send(Component c, string name, params object[] args)
        {
            var m = Find(c.GetType(), name, args.Length);
            if (m == null) return false;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Fail(c, e.InnerException); }
            return true;
        }

        public static MethodInfo Find(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name + parameters), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name + parameters)] = found;
        }

        internal static void Fail(Object where, Exception e)
        {
            var text = $"{e.GetType().Name} in {where?.GetType().Name} on {(where as Component)?.gameObject.name}: {e.Message}";
            Errors.Add(text);
            Console.Error.WriteLine(text);
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            loading++;
            var copy = Copy(original, null, map);
            foreach (var pair in map)
                if (pair.Key is Component c)
                    for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                                f.SetValue(pair.Value, Remap(f.GetValue(c), map));
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            loading--;
            if (copy.activeInHierarchy) Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform.GetType()) { tag = src.tag, layer = src.layer, activeSelf = src.activeSelf };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPos = src.transform.localPos;
            go.transform.localRot = src.transform.localRot;
            foreach (var c in src.components.Where(c => !(c is Transform) && !c.destroyed)) map[c] = go.AddComponent(c.GetType());
            foreach (var child in src.transform.children) Copy(child.gameObject, go.transform, map);
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var mine)) return mine;
            if (value is Object[] array)
            {
                var copy = (Object[])array.Clone();
                for (int i = 0; i < copy.Length; i++) copy[i] = (Object)Remap(copy[i], map);
                return copy;
            }
            return value;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) doomed.Add((obj, time + t));
        }

        /// <summary>
        /// No OnDisable or OnDestroy is sent to the scripts destroyed here, unlike Unity, which
        /// calls them on scripts that were awake.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                foreach (var o in go.Hierarchy().ToArray())
                {
                    o.destroyed = true;
                    foreach (var c in o.components) c.destroyed = true;
                    objects.Remove(o);
                }
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        internal static AsyncOperation Load(string name)
        {
            pendingScene = name;
            return pendingLoad = new AsyncOperation();
        }

        /// <summary>Replaces the scene: all but the objects kept by DontDestroyOnLoad go.</summary>
        static void LoadNow()
        {
            var name = pendingScene;
            pendingScene = null;
            foreach (var o in objects.Where(o => o.transform.parent == null && !o.kept).ToArray()) DestroyNow(o);
            if (!Scenes.TryGetValue(name, out var build))
            {
                Fail(null, new ArgumentException("no scene " + name));
                return;
            }
            activeScene = name;
            Loads++;
            int first = objects.Count;
            loading++;
            build();
            loading--;
            foreach (var o in objects.Skip(first).Where(o => o.transform.parent == null).ToArray()) Wake(o);
            pendingLoad.isDone = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>The scaled frame step; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime => (float)(Engine.inFixed ? Engine.Step : Engine.Step * timeScale);
        public static float time => (float)Engine.time;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    namespace SceneManagement
    {
        public enum LoadSceneMode { Single, Additive }

        public struct Scene
        {
            public string name { get; internal set; }
        }

        /// <summary>Loads take place at the end of the frame.</summary>
        public static class SceneManager
        {
            public static void LoadScene(string sceneName) => Engine.Load(sceneName);
            /// <summary>
            /// mode is ignored, so an Additive load still replaces the whole scene, unlike Unity,
            /// which keeps the scenes already loaded. The load also finishes at the end of the
            /// frame rather than in the background.
            /// </summary>
            public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Engine.Load(sceneName);
            public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
        }
    }
}
