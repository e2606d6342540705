// A stand-in for the Unity engine's 2D physics: boxes that are not turned, gravity and contacts; not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void MovePosition(Vector2 position) => this.position = position;
    }

    // A box of the given size centred on its object.
    public class Collider2D : Component
    {
        public bool isTrigger;
        /// <summary>
        /// Unity's Collider2D has no size; only BoxCollider2D has one. Here every collider is an
        /// unrotated box.
        /// </summary>
        public Vector2 size = new Vector2(1, 1);

        internal float Distance(Vector2 point)
        {
            float dx = Math.Max(Math.Abs(point.x - transform.position.x) - size.x / 2, 0);
            float dy = Math.Max(Math.Abs(point.y - transform.position.y) - size.y / 2, 0);
            return MathF.Sqrt(dx * dx + dy * dy);
        }

        internal bool Touches(Collider2D other) =>
            Math.Abs(transform.position.x - other.transform.position.x) <= (size.x + other.size.x) / 2 + Physics2D.contactOffset &&
            Math.Abs(transform.position.y - other.transform.position.y) <= (size.y + other.size.y) / 2 + Physics2D.contactOffset;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject gameObject) => this.gameObject = gameObject;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal const float contactOffset = 0.01f;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var collider in Colliders())
            {
                if ((layerMask & 1 << collider.gameObject.layer) != 0 && collider.Distance(point) <= radius) return collider;
            }
            return null;
        }

        static List<Collider2D> Colliders() =>
            GameObject.scene.ConvertAll(g => g.GetComponent<Collider2D>()).FindAll(c => c);

        // For the host: one step of the given seconds. Bodies fall and land on solid boxes; contacts that begin send
        // OnTriggerEnter2D (either is a trigger) or OnCollisionEnter2D to both objects.
        public static void Simulate(float step)
        {
            var colliders = Colliders();
            foreach (var g in GameObject.scene.ToArray())
            {
                var body = g.GetComponent<Rigidbody2D>();
                if (!body) continue;
                body.velocity = body.velocity + gravity * step;
                Vector2 from = body.position, to = from + body.velocity * step;
                var own = g.GetComponent<Collider2D>();
                foreach (var ground in colliders)
                {
                    // Bodies only land on the tops of boxes here; unlike Unity, nothing stops them
                    // from the side or from below.
                    if (!own || ground == own || ground.isTrigger || body.velocity.y >= 0) continue;
                    float top = ground.transform.position.y + ground.size.y / 2, half = own.size.y / 2;
                    if (from.y - half >= top - contactOffset && to.y - half < top &&
                        Math.Abs(to.x - ground.transform.position.x) < (own.size.x + ground.size.x) / 2)
                    {
                        to.y = top + half;
                        body.velocity = new Vector2(body.velocity.x, 0);
                    }
                }
                body.position = to;
            }

            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Any two touching colliders send messages here, even with no Rigidbody2D on
                    // either, which Unity requires; no exit or stay messages are ever sent.
                    if (!a || !b || !a.Touches(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        b.gameObject.SendMessage("OnTriggerEnter2D", a);
                    }
                    else
                    {
                        a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(b.gameObject));
                        b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(a.gameObject));
                    }
                }
            }
            touching = now;
        }
    }
}
