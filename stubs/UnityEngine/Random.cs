// Stand-in for the Unity engine: Random, a pseudo-random source.
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// NextDouble stays below 1, so the float Range never returns max itself, while Unity's
        /// float Range can.
        /// </summary>
        static readonly System.Random s_Random = new System.Random();

        // [min, max] for floats, [min, max) for ints, as in Unity.
        public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            return s_Random.Next(min, max);
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                while (v.sqrMagnitude > 1f || v.sqrMagnitude < 1E-6f);
                return v.normalized;
            }
        }

        public static Quaternion rotation
        {
            get
            {
                Vector4 v;
                do v = new Vector4(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                while (v.sqrMagnitude > 1f || v.sqrMagnitude < 1E-6f);
                v = v / v.magnitude;
                return new Quaternion(v.x, v.y, v.z, v.w);
            }
        }
    }
}
