// Stand-in for Unity's 2D physics as the game uses it: BoxCollider2D rectangles (size and offset in
// the object's local units, centred on its position), Physics2D.RaycastAll as a point test that
// returns every active collider under the point in hierarchy order (the last one is drawn on top),
// and trigger messages: each frame, a pair of overlapping active colliders of which one is a
// trigger raises OnTriggerEnter2D on both objects when it starts to overlap and OnTriggerExit2D
// when it stops, also when one of them is turned off.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Collider2D() { Physics2D.Hook(); }
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        internal virtual Rect WorldRect() => new Rect(transform.position.x, transform.position.y, 0, 0);
        internal bool Live => !destroyed && enabled && gameObject.activeInHierarchy;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override Rect WorldRect()
        {
            var s = transform.lossyScale;
            var c = transform.position + new Vector3(offset.x * s.x, offset.y * s.y, 0);
            float w = Math.Abs(size.x * s.x), h = Math.Abs(size.y * s.y);
            return new Rect(c.x - w / 2, c.y - h / 2, w, h);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static bool hooked;

        static IEnumerable<Collider2D> Colliders()
        {
            return Engine.SceneObjects().SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.Live);
        }

        /// <summary>With a zero direction, every collider that contains the origin, topmost last.</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            return Colliders().Where(c => Contains(c.WorldRect(), origin))
                .Select(c => new RaycastHit2D { collider = c }).ToArray();
        }

        static bool Contains(Rect r, Vector2 p) => p.x >= r.xMin && p.x <= r.xMax && p.y >= r.yMin && p.y <= r.yMax;

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.AddTick(Step);
            Engine.AddReset(() => touching.Clear());
        }

        /// <summary>Raises the trigger messages for pairs that began or stopped overlapping.</summary>
        static void Step()
        {
            var all = Engine.SceneObjects().SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.Live).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var t in all.Where(c => c.isTrigger))
                foreach (var o in all)
                    if (o != t && !now.Contains((o, t)) && t.WorldRect().Overlaps(o.WorldRect())) now.Add((t, o));
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList())
            {
                Send(pair.Item1, "OnTriggerEnter2D", pair.Item2);
                Send(pair.Item2, "OnTriggerEnter2D", pair.Item1);
            }
            // A pair that ends because a collider was turned off still hears its exit (Unity's callbacksOnDisable).
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (!pair.Item1.destroyed) Send(pair.Item1, "OnTriggerExit2D", pair.Item2, true);
                if (!pair.Item2.destroyed) Send(pair.Item2, "OnTriggerExit2D", pair.Item1, true);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send(Collider2D to, string message, Collider2D other, bool turnedOff = false)
        {
            foreach (var b in to.gameObject.GetComponents<MonoBehaviour>())
                if (turnedOff ? b.enabled : b.isActiveAndEnabled) Engine.Call(b, message, other);
        }
    }
}
