// Stand-in for Unity's 3D physics, as far as the scripts need it: Collider (BoxCollider, an
// axis-aligned box around the object's position), Rigidbody (a body that falls under Unity's default
// gravity, moved each frame) and trigger enter (OnTriggerEnter(Collider) on the scripts of both
// objects when a box starts to overlap a trigger box).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>
        /// Fixed here; Unity's Physics.gravity can be set.
        /// </summary>
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static Physics()
        {
            Engine.AddTick(Step);
            Engine.AddReset(() => { colliders.Clear(); bodies.Clear(); touching.Clear(); });
        }

        internal static void Add(Collider c) => colliders.Add(c);
        internal static void Add(Rigidbody body) => bodies.Add(body);

        static bool Live(Component c) => !c.destroyed && c.gameObject != null && !c.gameObject.isAsset && c.gameObject.activeInHierarchy;

        /// <summary>One physics step: the bodies fall, then each new overlap with a trigger calls OnTriggerEnter on both sides.</summary>
        static void Step()
        {
            bodies.RemoveAll(b => b.destroyed);
            foreach (var body in bodies.Where(Live))
            {
                body.velocity += gravity * Time.deltaTime;
                body.transform.position += body.velocity * Time.deltaTime;
            }
            colliders.RemoveAll(c => c.destroyed);
            var live = colliders.Where(c => Live(c) && c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    // Any overlapping pair with a trigger counts in this stub; Unity sends trigger
                    // messages only when at least one of the two objects has a Rigidbody.
                    if (!a.isTrigger && !b.isTrigger || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    // Only entering is raised here; Unity also sends OnTriggerStay and
                    // OnTriggerExit.
                    Enter(a, b);
                    Enter(b, a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Enter(Collider self, Collider other)
        {
            if (!Live(self)) return;
            foreach (var b in self.gameObject.GetComponents<MonoBehaviour>())
                if (!b.destroyed) Engine.Call(b, "OnTriggerEnter", other);
        }
    }

    public class Rigidbody : Component
    {
        internal Vector3 velocity;
        public Rigidbody() => Physics.Add(this);
    }

    public abstract class Collider : Component
    {
        protected Collider() => Physics.Add(this);
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        internal abstract Bounds WorldBounds();
        internal bool Overlaps(Collider other)
        {
            Bounds a = WorldBounds(), b = other.WorldBounds();
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds WorldBounds()
        {
            var s = transform.lossyScale;
            // The box stays axis-aligned whatever the rotation; Unity's BoxCollider turns with its
            // transform.
            var extent = new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), System.Math.Abs(size.z * s.z)) / 2f;
            var c = transform.TransformPoint(center);
            return new Bounds { min = c - extent, max = c + extent };
        }
    }

    internal struct Bounds { public Vector3 min, max; }
}
