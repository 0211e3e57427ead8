// Engine stand-in (not the engine): axis-aligned box colliders, rays, plain rigid bodies, triggers and a
// character controller. There is no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Abs(transform.lossyScale)); } }
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent) { var r = t.gameObject.rigidbody; if (r != null) return r; }
                return null;
            }
        }
        internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero, size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position + Vector3.Scale(center, s), Abs(Vector3.Scale(size, s)));
            }
        }
    }

    public sealed class MeshCollider : Collider
    {
        public bool convex;
    }

    public sealed class CharacterController : Collider
    {
        public float height = 2f, radius = 0.5f;
        public bool isGrounded;
        public Vector3 velocity;
        float m_Fall;
        public override Bounds bounds
        {
            get { return new Bounds(transform.position, Abs(Vector3.Scale(new Vector3(radius * 2, height, radius * 2), transform.lossyScale))); }
        }

        // Moves by motion, but not down through the top of a solid collider below.
        public void Move(Vector3 motion)
        {
            Bounds b = bounds;
            float bottom = b.min.y, target = bottom + motion.y;
            bool grounded = false;
            if (motion.y < 0)
                foreach (var c in Physics.Colliders())
                {
                    if (c == this || c.isTrigger) continue;
                    Bounds o = c.bounds;
                    bool overX = b.min.x + motion.x < o.max.x && b.max.x + motion.x > o.min.x;
                    bool overZ = b.min.z + motion.z < o.max.z && b.max.z + motion.z > o.min.z;
                    if (overX && overZ && o.max.y <= bottom + 1e-3f && o.max.y > target) { target = o.max.y; grounded = true; }
                }
            motion.y = target - bottom;
            transform.position += motion;
            isGrounded = grounded;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
        }

        // Speed per second, plus gravity.
        public bool SimpleMove(Vector3 speed)
        {
            m_Fall = (isGrounded ? 0f : m_Fall) + Physics.gravity.y * Time.deltaTime;
            Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime + new Vector3(0, m_Fall * Time.deltaTime, 0));
            return isGrounded;
        }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public float mass = 1f;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public void AddForce(Vector3 force) { velocity += force / mass * Time.deltaTime; }
        /// <summary>
        /// The position is ignored, so no spin results, whereas Unity's AddForceAtPosition also
        /// adds torque when the point is off the centre of mass.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
        public void MovePosition(Vector3 p) { transform.position = p; }
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;
        /// <summary>
        /// Gravity is fixed and has no setter, unlike Unity's Physics.gravity, which scripts can
        /// assign.
        /// </summary>
        public static Vector3 gravity { get { return new Vector3(0, -9.81f, 0); } }
        static readonly HashSet<Tuple<Collider, Collider>> s_Touching = new HashSet<Tuple<Collider, Collider>>();

        internal static void Reset() { s_Touching.Clear(); }

        internal static List<Collider> Colliders()
        {
            return Host.Scene().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.m_Components.OfType<Collider>()).Where(c => c.enabled && !c.m_Destroyed).ToList();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var all = RaycastAll(origin, direction, distance, layerMask);
            hit = all.OrderBy(h => h.distance).FirstOrDefault();
            return all.Length > 0;
        }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hit, distance, layerMask);
        }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            direction = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                if (b.Contains(origin)) continue;
                float tmin = 0, tmax = float.MaxValue;
                int axis = -1;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = origin[i], d = direction[i], lo = b.min[i], hi = b.max[i];
                    if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) miss = true; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                    if (t1 > tmin) { tmin = t1; axis = i; }
                    if (t2 < tmax) tmax = t2;
                    if (tmin > tmax) miss = true;
                }
                if (miss || axis < 0 || tmin > distance) continue;
                var n = Vector3.zero;
                n[axis] = direction[axis] > 0 ? -1 : 1;
                hits.Add(new RaycastHit { point = origin + direction * tmin, normal = n, distance = tmin, collider = c });
            }
            return hits.ToArray();
        }

        /// <summary>
        /// Does nothing in this stub, whereas Unity makes the two colliders stop colliding with
        /// each other.
        /// </summary>
        public static void IgnoreCollision(Collider a, Collider b) { }

        // One physics step: gravity and velocity move every body, then trigger messages.
        internal static void Step()
        {
            foreach (var go in Host.Scene().Where(g => g.activeInHierarchy).ToList())
                foreach (var rb in go.m_Components.OfType<Rigidbody>().ToList())
                {
                    if (rb.useGravity) rb.velocity += gravity * Time.deltaTime;
                    rb.transform.position += rb.velocity * Time.deltaTime;
                }
            var cols = Colliders();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !a.bounds.Intersects(b.bounds)) continue;
                    var key = Tuple.Create(a, b);
                    now.Add(key);
                    string msg = s_Touching.Contains(key) || s_Touching.Contains(Tuple.Create(b, a)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a, b, msg);
                }
            foreach (var old in s_Touching)
                if (!now.Contains(old) && !now.Contains(Tuple.Create(old.Item2, old.Item1)) && !old.Item1.m_Destroyed && !old.Item2.m_Destroyed
                    && old.Item1.gameObject.activeInHierarchy && old.Item2.gameObject.activeInHierarchy)
                    Send(old.Item1, old.Item2, "OnTriggerExit");
            s_Touching.Clear();
            s_Touching.UnionWith(now);
        }

        static void Send(Collider a, Collider b, string msg)
        {
            Host.Deliver(a.gameObject, msg, b);
            Host.Deliver(b.gameObject, msg, a);
        }
    }
}
