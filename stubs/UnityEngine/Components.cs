// Stand-in for the Unity engine: the built-in components the game uses (camera, light, renderers,
// particles, animation, audio). Plain holders of what is set; nothing is drawn or played. Cameras do the
// real projection math; audio sources and particle systems keep a play clock from Time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        internal bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        internal Rect pixelRect
        {
            get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        internal float aspect
        {
            get { Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
        }

        // Camera space looks down -z, as in Unity; it is built from the camera's position and rotation
        // only: a scale on the camera's transform or its parents (a UI camera under UIRoot) does not count.
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }
        internal Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
        internal Matrix4x4 projectionMatrix
        {
            get
            {
                if (orthographic)
                    return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 cam = worldToCameraMatrix.MultiplyPoint3x4(position);
            Vector3 ndc = projectionMatrix.MultiplyPoint(cam);
            return new Vector3(ndc.x * 0.5f + 0.5f, ndc.y * 0.5f + 0.5f, -cam.z);
        }
        internal Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float x = position.x * 2f - 1f, y = position.y * 2f - 1f, z = position.z;
            Vector3 cam;
            if (orthographic) cam = new Vector3(x * orthographicSize * aspect, y * orthographicSize, -z);
            else
            {
                float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                cam = new Vector3(x * t * aspect * z, y * t * z, -z);
            }
            return cameraToWorldMatrix.MultiplyPoint3x4(cam);
        }
        internal Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        internal Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 a = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 b = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
            return new Ray(a, b - a);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        static List<Camera> Enabled()
        {
            var list = new List<Camera>();
            foreach (Object o in Engine.FindSceneObjects(typeof(Camera), false))
                if (((Camera)o).enabled) list.Add((Camera)o);
            list.Sort((a, b) => a.depth.CompareTo(b.depth));
            return list;
        }

        public static Camera main
        {
            get
            {
                foreach (Camera c in Enabled()) if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }
        public static Camera[] allCameras { get { return Enabled().ToArray(); } }
        // The camera rendered last in a frame: the enabled one with the greatest depth.
        public static Camera current
        {
            get
            {
                List<Camera> list = Enabled();
                return list.Count > 0 ? list[list.Count - 1] : null;
            }
        }
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public class Renderer : Component
    {
        Material m_Material;
        [SerializeField] Material[] m_SharedMaterials = new Material[0];

        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }

        internal Material sharedMaterial
        {
            get { return m_SharedMaterials.Length > 0 ? m_SharedMaterials[0] : null; }
            set { m_SharedMaterials = new[] { value }; }
        }
        internal Material[] sharedMaterials
        {
            get { return (Material[])m_SharedMaterials.Clone(); }
            set { m_SharedMaterials = value ?? new Material[0]; }
        }
        // The first access makes the renderer its own copy of the shared material, as in Unity.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = sharedMaterial != null ? new Material(sharedMaterial) : new Material(Shader.Find("Standard"));
                    Material[] copy = sharedMaterials;
                    if (copy.Length == 0) copy = new Material[1];
                    copy[0] = m_Material;
                    m_SharedMaterials = copy;
                }
                return m_Material;
            }
            set { m_Material = value; sharedMaterial = value; }
        }
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_SharedMaterials.Length; i++)
                    if (m_SharedMaterials[i] != null && (i > 0 || m_SharedMaterials[i] != m_Material))
                        m_SharedMaterials[i] = new Material(m_SharedMaterials[i]);
                if (m_SharedMaterials.Length > 0) m_Material = m_SharedMaterials[0];
                return (Material[])m_SharedMaterials.Clone();
            }
            set { sharedMaterials = value; m_Material = sharedMaterial; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class ParticleSystem : Component
    {
        float m_StartTime = -1f;
        float m_SimulatedTime;
        bool m_Playing;
        bool m_Paused;
        float m_PausedAt;
        [SerializeField] internal MinMaxCurve m_EmissionRate = new MinMaxCurve(10f);
        [SerializeField] internal bool m_EmissionEnabled = true;

        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public float startLifetime { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public int particleCount { get { return 0; } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        // Playback time, counted from Play (or set by Simulate); it runs to duration, or wraps when looping.
        public float time
        {
            get
            {
                if (!m_Playing) return m_SimulatedTime;
                float t = (m_Paused ? m_PausedAt : Time.time) - m_StartTime;
                return loop ? (duration > 0f ? t % duration : 0f) : Mathf.Min(t, duration);
            }
            set { m_SimulatedTime = value; if (m_Playing) m_StartTime = Time.time - value; }
        }

        public bool isPlaying { get { return m_Playing && !m_Paused && (loop || Time.time - m_StartTime < duration); } }

        IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            if (!withChildren) return new[] { this };
            return GetComponentsInChildren<ParticleSystem>(true);
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                if (p.m_Paused) { p.m_StartTime += Time.time - p.m_PausedAt; p.m_Paused = false; continue; }
                p.m_Playing = true;
                p.m_StartTime = Time.time - p.m_SimulatedTime;
            }
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem p in Systems(withChildren)) { p.m_Playing = false; p.m_Paused = false; p.m_SimulatedTime = 0f; }
        }
        public void Clear() { }
        public bool IsAlive()
        {
            foreach (ParticleSystem p in Systems(true)) if (p.isPlaying || p.m_Paused) return true;
            return false;
        }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        // Moves the system to time t (from 0 when restarting, else on from where it is) and leaves it paused there.
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                float now = restart ? t : p.time + t;
                p.m_Playing = true;
                p.m_Paused = true;
                p.m_PausedAt = Time.time;
                p.m_StartTime = Time.time - now;
                p.m_SimulatedTime = now;
            }
        }
        public int GetParticles(Particle[] particles) { return 0; }
        public void SetParticles(Particle[] particles, int size) { }

        public struct EmissionModule
        {
            readonly ParticleSystem m_System;
            internal EmissionModule(ParticleSystem system) { m_System = system; }
            public bool enabled { get { return m_System.m_EmissionEnabled; } set { m_System.m_EmissionEnabled = value; } }
            public MinMaxCurve rate { get { return m_System.m_EmissionRate; } set { m_System.m_EmissionRate = value; } }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) : this() { constantMin = constant; constantMax = constant; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
        }

        public struct Particle
        {
            public Vector3 velocity { get; set; }
            public float lifetime { get; set; }
            public float startLifetime { get; set; }
            public Color32 color { get; set; }
        }
    }

    // No animation clips come with the stand-in's objects: an Animation holds no states.
    public class Animation : Behaviour
    {
        public AnimationState this[string name] { get { return null; } }
        public void Stop() { }
    }

    public class AnimationState
    {
        public float speed { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_StartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public float panStereo { get; set; }
        public float spatialBlend { get; set; }
        public float spread { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }

        float Elapsed { get { return (Time.time - m_StartTime) * Mathf.Abs(pitch); } }
        float Length { get { return clip != null ? clip.length : 0f; } }

        // Playing lasts the clip's length (for ever when looping); nothing is heard.
        public bool isPlaying { get { return m_Playing && clip != null && (loop || Elapsed < Length); } }
        public float time
        {
            get
            {
                if (!m_Playing || Length <= 0f) return 0f;
                return loop ? Elapsed % Length : Mathf.Min(Elapsed, Length);
            }
            set { m_StartTime = Time.time - value / Mathf.Max(Mathf.Abs(pitch), 0.0001f); }
        }

        public void Play() { m_Playing = true; m_StartTime = Time.time; }
        public void PlayDelayed(float delay) { m_Playing = true; m_StartTime = Time.time + delay; }
        public void Stop() { m_Playing = false; }
    }

    public class AudioListener : Behaviour { }
}
