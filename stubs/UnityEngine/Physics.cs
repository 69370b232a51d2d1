// Stands in for Unity's engine API: colliders and ray/point hit-testing (Physics, Physics2D) by collider bounds; no simulation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    public class Collider : Component
    {
        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool isTrigger { get; set; }
        /// <summary>
        /// This is always null in this stub. Unity returns the Rigidbody the collider is attached
        /// to, on its own object or a parent.
        /// </summary>
        public Rigidbody attachedRigidbody => null;

        internal virtual bool LocalBox(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }

        public Bounds bounds
        {
            get
            {
                if (!LocalBox(out var min, out var max)) return new Bounds(transform.position, Vector3.zero);
                var b = new Bounds(transform.TransformPoint(min), Vector3.zero);
                for (int i = 1; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(new Vector3((i & 1) != 0 ? max.x : min.x, (i & 2) != 0 ? max.y : min.y, (i & 4) != 0 ? max.z : min.z)));
                return b;
            }
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!Intersect(ray, out float d, out Vector3 n) || d > maxDistance) return false;
            hitInfo = new RaycastHit { m_Point = ray.GetPoint(d), m_Normal = n, m_Distance = d, m_Collider = this };
            return true;
        }

        /// <summary>
        /// This takes the closest point on the world axis-aligned bounds, so a rotated box or any
        /// sphere gives points off its surface. Unity returns the closest point on the collider's
        /// actual shape.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 position) => bounds.ClosestPoint(position);

        // Exact test in the collider's own space, so position, rotation and scale of the whole parent chain apply.
        internal bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            distance = 0f; normal = Vector3.zero;
            if (!LocalBox(out var min, out var max) || max - min == Vector3.zero) return false; // a point has nothing to hit
            Transform t = transform;
            Vector3 s = t.lossyScale;
            if (Math.Abs(s.x) < 1e-9f || Math.Abs(s.y) < 1e-9f || Math.Abs(s.z) < 1e-9f) return false;
            Vector3 o = t.InverseTransformPoint(ray.origin);
            Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
            if (!Geometry.RaySlab(o, d, min, max, out float tmin, out float tmax, out int axis)) return false;
            if (tmin < 0f || tmax < 0f) return false; // no hit from inside the collider, nor behind the ray
            distance = tmin;
            Vector3 ln = Vector3.zero;
            if (axis >= 0) ln[axis] = d[axis] > 0 ? -1f : 1f;
            normal = (t.rotation * ln).normalized;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            Vector3 h = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
            min = center - h; max = center + h;
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;

        /// <summary>
        /// The sphere is stood in for by its bounding cube. Rays passing near a corner therefore
        /// hit, distances are measured to a cube face, and non-uniform scale stretches it. Unity
        /// tests a true sphere whose radius is scaled by the largest axis of the transform's scale.
        /// </summary>
        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            Vector3 h = new Vector3(radius, radius, radius);
            min = center - h; max = center + h;
            return true;
        }
    }

    /// <summary>
    /// This only holds its values: nothing here moves an object by velocity or gravity, unlike
    /// Unity's physics step.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
    }

    public struct RaycastHit
    {
        internal Vector3 m_Point, m_Normal;
        internal float m_Distance;
        internal Collider m_Collider;

        public Vector3 point { get => m_Point; set => m_Point = value; }
        public Vector3 normal { get => m_Normal; set => m_Normal = value; }
        public float distance { get => m_Distance; set => m_Distance = value; }
        public Collider collider => m_Collider;
        public Transform transform => m_Collider?.transform;
        /// <summary>
        /// This is always null here. Unity gives the hit collider's attached Rigidbody.
        /// </summary>
        public Rigidbody rigidbody => null;
    }

    public class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static bool queriesHitTriggers { get; set; } = true;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(new Ray(origin, direction), out _, maxDistance, layerMask, queryTriggerInteraction);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(ray, out _, maxDistance, layerMask, queryTriggerInteraction);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var all = Cast(ray, maxDistance, layerMask, queryTriggerInteraction);
            hitInfo = all.Count > 0 ? all[0] : default;
            return all.Count > 0;
        }

        /// <summary>
        /// Hits are sorted nearest first here. Unity returns RaycastAll and RaycastNonAlloc hits in
        /// no guaranteed order.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Cast(ray, maxDistance, layerMask, queryTriggerInteraction).ToArray();
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layermask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => RaycastAll(new Ray(origin, direction), maxDistance, layermask, queryTriggerInteraction);
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var all = Cast(ray, maxDistance, layerMask, queryTriggerInteraction);
            int n = Math.Min(all.Count, results.Length);
            for (int i = 0; i < n; i++) results[i] = all[i];
            return n;
        }

        // Every enabled collider on an active object that the ray enters within maxDistance, nearest first.
        internal static List<RaycastHit> Cast(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            var hits = new List<RaycastHit>();
            bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            foreach (var c in Engine.Colliders)
            {
                if (c.m_Destroyed || !c.m_Enabled || !c.m_GameObject.activeInHierarchy) continue;
                if ((layerMask & (1 << c.m_GameObject.m_Layer)) == 0) continue;
                if (c.isTrigger && !triggers) continue;
                if (c.Raycast(ray, out var hit, maxDistance)) hits.Add(hit);
            }
            hits.Sort((a, b) => a.m_Distance.CompareTo(b.m_Distance));
            return hits;
        }

        // What Unity's mouse events pick: the nearest 3D or 2D collider under the screen point, seen from the main camera.
        internal static GameObject ObjectUnderScreenPoint(Vector3 screenPoint)
        {
            Camera cam = Camera.main;
            if (cam is null) return null;
            Ray ray = cam.ScreenPointToRay(screenPoint);
            var hits = Cast(ray, Mathf.Infinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);
            RaycastHit2D h2 = Physics2D.GetRayIntersection(ray, Mathf.Infinity, Physics2D.DefaultRaycastLayers);
            GameObject best = null;
            float bestD = float.PositiveInfinity;
            if (hits.Count > 0) { best = hits[0].collider.gameObject; bestD = hits[0].distance; }
            if (h2.collider != null && h2.distance < bestD) best = h2.collider.gameObject;
            return best;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        /// <summary>
        /// This is always null in this stub. Unity returns the Rigidbody2D the collider is attached
        /// to.
        /// </summary>
        public Rigidbody2D attachedRigidbody => null;

        internal virtual bool ContainsLocal(Vector2 p) => false;
        internal virtual Rect LocalRect => new Rect(offset, Vector2.zero);

        public bool OverlapPoint(Vector2 point)
        {
            if (LocalRect.size == Vector2.zero) return false;
            Transform t = transform;
            Vector3 s = t.lossyScale;
            if (Math.Abs(s.x) < 1e-9f || Math.Abs(s.y) < 1e-9f) return false;
            Vector3 local = t.InverseTransformPoint(new Vector3(point.x, point.y, t.position.z));
            return ContainsLocal(local);
        }

        public Bounds bounds
        {
            get
            {
                Rect r = LocalRect;
                var b = new Bounds(transform.TransformPoint(new Vector3(r.xMin, r.yMin, 0f)), Vector3.zero);
                b.Encapsulate(transform.TransformPoint(new Vector3(r.xMax, r.yMin, 0f)));
                b.Encapsulate(transform.TransformPoint(new Vector3(r.xMin, r.yMax, 0f)));
                b.Encapsulate(transform.TransformPoint(new Vector3(r.xMax, r.yMax, 0f)));
                return b;
            }
        }

        internal bool Live => !m_Destroyed && m_Enabled && m_GameObject.activeInHierarchy;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }
        /// <summary>
        /// edgeRadius is ignored, so the box is never grown by it as it is in Unity.
        /// </summary>
        internal override Rect LocalRect => new Rect(offset - new Vector2(Math.Abs(size.x), Math.Abs(size.y)) * 0.5f, new Vector2(Math.Abs(size.x), Math.Abs(size.y)));
        internal override bool ContainsLocal(Vector2 p) { Rect r = LocalRect; return p.x >= r.xMin && p.x <= r.xMax && p.y >= r.yMin && p.y <= r.yMax; }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Rect LocalRect => new Rect(offset - new Vector2(radius, radius), new Vector2(radius * 2f, radius * 2f));
        /// <summary>
        /// The point is tested in the collider's local space, so non-uniform scale turns the circle
        /// into an ellipse. Unity keeps the collider circular, scaling the radius by the larger of
        /// the x and y scale.
        /// </summary>
        internal override bool ContainsLocal(Vector2 p) => (p - offset).sqrMagnitude <= radius * radius;
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic { get; set; }
        public float gravityScale { get; set; } = 1f;
        public Vector2 velocity { get; set; }
    }

    public struct RaycastHit2D
    {
        internal Collider2D m_Collider;
        public Vector2 point { get; set; }
        public Vector2 centroid { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Collider2D collider => m_Collider;
        public Transform transform => m_Collider?.transform;
        public Rigidbody2D rigidbody => null;
        public static implicit operator bool(RaycastHit2D hit) => hit.m_Collider != null;
    }

    public class Collision2D
    {
        readonly Collider2D m_Collider, m_OtherCollider;
        internal Collision2D(Collider2D collider, Collider2D otherCollider) { m_Collider = collider; m_OtherCollider = otherCollider; }
        public Collider2D collider => m_Collider;
        public Collider2D otherCollider => m_OtherCollider;
        public GameObject gameObject => m_Collider?.gameObject;
        public Transform transform => m_Collider?.transform;
        public Rigidbody2D rigidbody => null;
        /// <summary>
        /// This is always zero here. Unity reports the relative velocity of the two bodies at
        /// contact.
        /// </summary>
        public Vector2 relativeVelocity => Vector2.zero;
    }

    public class Physics2D
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;
        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

        static bool Eligible(Collider2D c, int layerMask) =>
            c.Live && (layerMask & (1 << c.m_GameObject.m_Layer)) != 0 && (!c.isTrigger || queriesHitTriggers);

        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers)
        {
            foreach (var c in Engine.Colliders2D) if (Eligible(c, layerMask) && c.OverlapPoint(point)) return c;
            return null;
        }
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers)
        {
            var l = new List<Collider2D>();
            foreach (var c in Engine.Colliders2D) if (Eligible(c, layerMask) && c.OverlapPoint(point)) l.Add(c);
            return l.ToArray();
        }

        // A 3D ray against 2D colliders: where it crosses each collider's plane (z of its transform).
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit2D best = default;
            float bestD = float.PositiveInfinity;
            foreach (var c in Engine.Colliders2D)
            {
                if (!Eligible(c, layerMask) || Math.Abs(ray.direction.z) < 1e-9f) continue;
                float t = (c.transform.position.z - ray.origin.z) / ray.direction.z;
                if (t < 0f || t > distance || t >= bestD) continue;
                Vector3 p = ray.GetPoint(t);
                if (!c.OverlapPoint(p)) continue;
                bestD = t;
                best = new RaycastHit2D { m_Collider = c, point = p, centroid = p, distance = t, fraction = float.IsInfinity(distance) ? 0f : t / distance, normal = -(Vector2)ray.direction };
            }
            return best;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var all = RaycastAll(origin, direction, distance, layerMask);
            return all.Length > 0 ? all[0] : default;
        }

        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit2D>();
            Vector2 dir = direction.normalized;
            foreach (var c in Engine.Colliders2D)
            {
                if (!Eligible(c, layerMask)) continue;
                Transform t = c.transform;
                float z = t.position.z;
                Vector3 o = t.InverseTransformPoint(new Vector3(origin.x, origin.y, z));
                Vector3 d = t.InverseTransformPoint(new Vector3(origin.x + dir.x, origin.y + dir.y, z)) - o;
                // Each collider is cast against as its local rectangle, so a CircleCollider2D is
                // hit at its bounding square. Unity casts against the circle itself.
                Rect r = c.LocalRect;
                if (r.size == Vector2.zero) continue;
                if (!Geometry.RaySlab(new Vector3(o.x, o.y, 0f), new Vector3(d.x, d.y, 0f), new Vector3(r.xMin, r.yMin, -1f), new Vector3(r.xMax, r.yMax, 1f), out float tmin, out float tmax, out _)) continue;
                if (tmax < 0f) continue;
                if (tmin < 0f) { if (!queriesStartInColliders) continue; tmin = 0f; }
                if (tmin > distance) continue;
                Vector2 p = origin + dir * tmin;
                // The normal is always the reverse of the ray direction. Unity reports the surface
                // normal when the ray enters from outside.
                hits.Add(new RaycastHit2D { m_Collider = c, point = p, centroid = p, distance = tmin, fraction = float.IsInfinity(distance) ? 0f : tmin / distance, normal = -dir });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }
}
