// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. Physics in its simplest form: every collider is a sphere around its transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider { }

    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;
        /// <summary>A force over one fixed step.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * ((float)Engine.Step / mass);
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static GameObject[] Active() => Engine.Objects.Where(o => o.activeInHierarchy).ToArray();

        static Collider[] Colliders() => Active().SelectMany(o => o.components).OfType<Collider>().Where(c => c.enabled).ToArray();

        /// <summary>The nearest enabled collider on a layer of the mask that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            var dir = ray.direction.normalized;
            float best = maxDistance;
            foreach (var c in Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0))
            {
                var o = ray.origin - c.transform.position;
                float b = Vector3.Dot(o, dir), disc = b * b - (o.sqrMagnitude - c.radius * c.radius);
                if (disc < 0f) continue;
                float t = -b - System.MathF.Sqrt(disc);
                if (t < 0f || t > best) continue;
                best = t;
                hitInfo = new RaycastHit { collider = c, point = ray.origin + dir * t };
            }
            return hitInfo.collider != null;
        }

        /// <summary>One fixed step: bodies and agents move, then overlapping pairs with a trigger get
        /// OnTriggerEnter once, OnTriggerStay while they overlap and OnTriggerExit when they part.</summary>
        internal static void Simulate(float step)
        {
            foreach (var o in Active())
            {
                var body = o.GetComponent<Rigidbody>();
                if (body != null) o.transform.position = o.transform.position + body.velocity * step;
                var agent = o.GetComponent<AI.NavMeshAgent>();
                if (agent != null && agent.enabled && agent.destination.HasValue && !agent.isStopped)
                {
                    var way = agent.destination.Value - o.transform.position;
                    float go = System.Math.Min(agent.speed * step, way.magnitude - agent.stoppingDistance);
                    if (go > 0f) o.transform.position += way.normalized * go;
                }
            }
            var all = Colliders();
            touching.RemoveWhere(p => !all.Contains(p.Item1) || !all.Contains(p.Item2));
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!a.isTrigger && !b.isTrigger || a.gameObject.Root == b.gameObject.Root) continue;
                    bool near = Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
                    string message = near ? (touching.Add((a, b)) ? "OnTriggerEnter" : "OnTriggerStay") : touching.Remove((a, b)) ? "OnTriggerExit" : null;
                    if (message == null || a.destroyed || b.destroyed) continue;
                    foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) Engine.Send(m, message, b);
                    foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) Engine.Send(m, message, a);
                }
        }

        internal static void Clear() => touching.Clear();
    }

    namespace AI
    {
        /// <summary>Walks straight to its destination at speed, unless stopped or within stoppingDistance of it.</summary>
        public class NavMeshAgent : Behaviour
        {
            public float speed = 3.5f;
            public float stoppingDistance;
            public bool isStopped;
            internal Vector3? destination;

            public bool SetDestination(Vector3 target)
            {
                destination = target;
                return true;
            }
        }
    }
}
