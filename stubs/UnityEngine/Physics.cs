// Stand-in for the Unity engine: colliders and Physics. Nothing moves by itself (no simulation), but rays
// are cast for real against the enabled box and sphere colliders of active objects.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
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

        // The box in world space: its centre, its three axes and half sizes along them. A box scaled to
        // nothing along an axis (a UI widget's z) is a flat face the ray still hits, as in Unity.
        internal override float Intersect(Ray ray)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector3 c = m.MultiplyPoint3x4(center);
            Vector3[] axis = { m.MultiplyVector(Vector3.right), m.MultiplyVector(Vector3.up), m.MultiplyVector(Vector3.forward) };
            float[] half = new float[3];
            for (int i = 0; i < 3; i++)
            {
                float len = axis[i].magnitude;
                half[i] = Mathf.Abs(size[i]) * 0.5f * len;
                axis[i] = len > 1E-12f ? axis[i] / len : Vector3.zero;
            }
            for (int i = 0; i < 3; i++)
            {
                if (axis[i] != Vector3.zero) continue;
                axis[i] = Vector3.Cross(axis[(i + 1) % 3], axis[(i + 2) % 3]).normalized;
                if (axis[i] == Vector3.zero) return -1f;
            }
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float e = Vector3.Dot(axis[i], c - ray.origin);
                float f = Vector3.Dot(axis[i], ray.direction);
                if (Mathf.Abs(f) < 1E-9f)
                {
                    if (e < -half[i] || e > half[i]) return -1f;
                    continue;
                }
                float t1 = (e - half[i]) / f, t2 = (e + half[i]) / f;
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
                if (t1 > tmin) tmin = t1;
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return -1f;
            }
            float t = tmin >= 0f ? tmin : tmax;
            return t < 0f ? -1f : t;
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
                if (d < 0f || d > maxDistance) continue;
                var hit = new RaycastHit();
                hit.point = ray.GetPoint(d);
                hit.distance = d;
                hit.collider = c;
                hits.Add(hit);
            }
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
