// Stand-in for the Unity engine: colliders and Physics. Nothing moves by itself (no simulation), but rays
// are cast for real against the enabled box and sphere colliders of active objects.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// A plain Collider's bounds here are an empty box at its object's position, and a
        /// SphereCollider keeps that because it has no override; Unity gives the world box around
        /// the collider's shape.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        // Hit distance along the ray (in world units) or -1.
        internal virtual float Intersect(Ray ray) { return -1f; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                var b = new Bounds(transform.TransformPoint(center), Vector3.zero);
                Vector3 e = size * 0.5f;
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
                return b;
            }
        }

        internal override float Intersect(Ray ray)
        {
            // A box scaled to nothing along one axis (the UI sets widgets' z scale to 0) is flat: it is
            // hit where the ray crosses its face, as in Unity; its matrix has no inverse.
            if (transform.localToWorldMatrix.inverse == Matrix4x4.zero) return IntersectFlat(ray);
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin);
            Vector3 d = toLocal.MultiplyVector(ray.direction);
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1E-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return -1f;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
                if (t1 > tmin) tmin = t1;
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return -1f;
            }
            // A ray that starts inside the box takes the exit face as its hit, whereas Unity
            // reports no hit on a collider that holds the ray's origin.
            float t = tmin >= 0f ? tmin : tmax;
            if (t < 0f) return -1f;
            Vector3 localHit = o + d * t;
            return (transform.TransformPoint(localHit) - ray.origin).magnitude;
        }

        float IntersectFlat(Ray ray)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector3[] axis = { m.MultiplyVector(new Vector3(size.x, 0f, 0f)), m.MultiplyVector(new Vector3(0f, size.y, 0f)), m.MultiplyVector(new Vector3(0f, 0f, size.z)) };
            int flat = axis[0].sqrMagnitude < 1E-12f ? 0 : axis[1].sqrMagnitude < 1E-12f ? 1 : 2;
            Vector3 a = axis[(flat + 1) % 3], b = axis[(flat + 2) % 3];
            Vector3 n = Vector3.Cross(a, b);
            float denom = Vector3.Dot(n, ray.direction);
            if (n.sqrMagnitude < 1E-12f || Mathf.Abs(denom) < 1E-9f) return -1f;
            Vector3 c = m.MultiplyPoint3x4(center);
            float t = Vector3.Dot(n, c - ray.origin) / denom;
            if (t < 0f) return -1f;
            Vector3 p = ray.GetPoint(t) - c;
            float u = Vector3.Dot(Vector3.Cross(p, b), n) / n.sqrMagnitude, v = Vector3.Dot(Vector3.Cross(a, p), n) / n.sqrMagnitude;
            if (Mathf.Abs(u) > 0.5f || Mathf.Abs(v) > 0.5f) return -1f;
            return (ray.GetPoint(t) - ray.origin).magnitude;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override float Intersect(Ray ray)
        {
            Vector3 c = transform.TransformPoint(center);
            Vector3 s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction);
            float disc = b * b - (oc.sqrMagnitude - r * r);
            if (disc < 0f) return -1f;
            float sq = Mathf.Sqrt(disc);
            float t = -b - sq;
            // As with the box, an origin inside the sphere gives the far side as a hit, where
            // Unity does not hit such a collider.
            if (t < 0f) t = -b + sq;
            if (t < 0f) return -1f;
            return t;
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        // Hits sorted nearest first.
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (Object o in Engine.FindSceneObjects(typeof(Collider), false))
            {
                Collider c = (Collider)o;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d = c.Intersect(ray);
                if (!(d >= 0f && d <= maxDistance)) continue;	// also a collider scaled to nothing (NaN): not hit
                var hit = new RaycastHit();
                hit.point = ray.GetPoint(d);
                hit.distance = d;
                hit.collider = c;
                hits.Add(hit);
            }
            // Unity leaves the order of RaycastAll's hits undefined; this sort is the stub's own.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    // Layer names: Unity's built-in ones, and the project's own layers given the free numbers from 8 up
    // the first time a name is asked for (the layer table of the project settings).
    public struct LayerMask
    {
        static readonly string[] s_Names = new string[32];

        static LayerMask()
        {
            s_Names[0] = "Default";
            s_Names[1] = "TransparentFX";
            s_Names[2] = "Ignore Raycast";
            s_Names[4] = "Water";
            s_Names[5] = "UI";
        }

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            for (int i = 0; i < 32; i++) if (s_Names[i] == layerName) return i;
            // A name not yet known gets a new layer number here, where Unity's NameToLayer gives
            // -1 for a name missing from the layer table.
            for (int i = 8; i < 32; i++)
            {
                if (s_Names[i] == null)
                {
                    s_Names[i] = layerName;
                    return i;
                }
            }
            return -1;
        }
    }
}
