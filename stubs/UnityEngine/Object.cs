// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. Objects, components, transforms and behaviours; Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        /// <summary>Copies a GameObject with its children and components; references inside the copy
        /// point at the copy's own parts.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Engine.Clone(original as GameObject, position, rotation) as T;
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target)
            => ((target as Component)?.gameObject ?? (GameObject)target).Root.kept = true;
    }

    /// <summary>Marks a non-public field that Instantiate copies.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        internal bool kept, asset;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            var t = components.FirstOrDefault(typeof(Transform).IsAssignableFrom) ?? typeof(Transform);
            transform = (Transform)Activator.CreateInstance(t);
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
            foreach (var c in components)
                if (c != t) AddComponent(c);
        }

        internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;
        /// <summary>In the scene: not destroyed and not a prefab.</summary>
        internal bool Live => !destroyed && !Root.asset;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!Live) return;
            // On deactivation this stub only stops the coroutines of the behaviours below; Unity
            // also calls their OnDisable.
            if (was && !activeInHierarchy)
                foreach (var b in Hierarchy().SelectMany(o => o.components).OfType<MonoBehaviour>()) b.StopAllCoroutines();
            if (!was && activeInHierarchy) Engine.Wake(this);
        }

        /// <summary>
        /// Only compares strings, so a tag that is not defined gives false here, unlike Unity,
        /// which reports an undefined tag as an error.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().Where(c => !c.destroyed).ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (Engine.loading == 0 && Live && activeInHierarchy) Engine.Wake(this);
            return c;
        }

        /// <summary>This object and all below it, parents first.</summary>
        internal IEnumerable<GameObject> Hierarchy()
            => new[] { this }.Concat(transform.children.ToArray().SelectMany(c => c.gameObject.Hierarchy()));

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag)
            => Engine.objects.Where(o => o.tag == tag && o.Live && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Vector3 localPos;
        internal Quaternion localRot = Quaternion.identity;
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                var (p, r) = (position, rotation);
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                (position, rotation) = (p, r);
            }
        }

        public Vector3 localPosition { get => localPos; set => localPos = value; }

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.position + parentT.rotation * localPos;
            set => localPos = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Plain fields with no layout behind them: setting them moves nothing, unlike Unity, where
        /// they drive the rect and the position of the transform.
        /// </summary>
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it calls nothing, unlike Unity, where enabling or disabling a
        /// behaviour calls its OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // As in Unity, an inactive object starts no coroutine.
            if (!gameObject.activeInHierarchy) return null;
            var r = new Routine { owner = this, it = routine };
            r.Step();
            if (!r.done) Engine.routines.Add(r);
            return new Coroutine();
        }

        public void StopAllCoroutines()
        {
            foreach (var r in Engine.routines.Where(r => r.owner == this && !r.invoke)) r.done = true;
        }

        /// <summary>Calls the named method after time scaled seconds; it outlives deactivation.</summary>
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var r = new Routine { owner = this, it = Invoking(methodName, time, repeatRate), invoke = true };
            r.Step();
            Engine.routines.Add(r);
        }

        IEnumerator Invoking(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Engine.Send(this, methodName);
                if (repeatRate < 0f) yield break;
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }

    /// <summary>
    /// An empty handle. Step treats a yielded Coroutine like any other value, so the waiting
    /// routine resumes on the next frame, unlike Unity, which waits for that coroutine to finish.
    /// </summary>
    public sealed class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    /// <summary>A running coroutine: resumes after a frame, or once scaled or real time has passed.</summary>
    internal sealed class Routine
    {
        internal MonoBehaviour owner;
        internal IEnumerator it;
        internal bool invoke, done, real;
        internal double until = -1;
        internal int frame;

        internal bool Ready => until < 0 ? Engine.frame > frame : (real ? Engine.realtime : Engine.time) >= until - 1e-6;

        internal void Step()
        {
            try
            {
                if (!it.MoveNext()) { done = true; return; }
            }
            catch (Exception e)
            {
                Engine.Fail(owner, e);
                done = true;
                return;
            }
            frame = Engine.frame;
            real = it.Current is WaitForSecondsRealtime;
            until = it.Current switch
            {
                WaitForSeconds w => Engine.time + w.seconds,
                WaitForSecondsRealtime w => Engine.realtime + w.seconds,
                _ => -1
            };
        }
    }
}
