// Stand-in for the Unity engine (UnityEngine): colliders and rays, the animator, legacy animation, audio,
// particles, cameras, materials and the navigation agent, each doing the plain work the game relies on.
using System.Collections.Generic;

namespace UnityEngine
{
    internal struct Bounds
    {
        public Vector3 min, max;

        public bool Intersects(Bounds o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }

        /* distance along the ray to the box, or -1 */
        public float Ray(Vector3 o, Vector3 d)
        {
            float tmin = 0f, tmax = float.MaxValue;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (System.Math.Abs(ds[i]) < 1e-8f)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i]) return -1;
                    continue;
                }
                float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                tmin = System.Math.Max(tmin, t1);
                tmax = System.Math.Min(tmax, t2);
                if (tmin > tmax) return -1;
            }
            return tmin;
        }
    }

    public class Collider : Component
    {
        internal bool m_enabled = true;
        public bool isTrigger;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

        /// <summary>
        /// A collider type that does not override these is treated here as a unit box scaled by its
        /// transform, whatever shape Unity would give it.
        /// </summary>
        internal virtual Vector3 Center { get { return Vector3.zero; } }
        internal virtual Vector3 Size { get { return Vector3.one; } }

        /* the box in world space, turned with the object */
        internal Bounds WorldBounds()
        {
            Transform t = transform;
            Vector3 c = t.TransformPoint(Center);
            Vector3 e = Vector3.Scale(Size, t.lossyScale) * 0.5f;
            Quaternion r = t.rotation;
            // A turned box is widened to the axis-aligned box around it, so raycasts and trigger
            // overlaps here can report hits near its corners that Unity, which tests the turned
            // box itself, would not.
            Vector3 ax = r * new Vector3(e.x, 0, 0), ay = r * new Vector3(0, e.y, 0), az = r * new Vector3(0, 0, e.z);
            Vector3 ext = new Vector3(
                System.Math.Abs(ax.x) + System.Math.Abs(ay.x) + System.Math.Abs(az.x),
                System.Math.Abs(ax.y) + System.Math.Abs(ay.y) + System.Math.Abs(az.y),
                System.Math.Abs(ax.z) + System.Math.Abs(ay.z) + System.Math.Abs(az.z));
            Bounds b = new Bounds();
            b.min = c - ext;
            b.max = c + ext;
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Vector3 Center { get { return center; } }
        internal override Vector3 Size { get { return size; } }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        /* nearest collider box on the ray, not counting those the ray starts in */
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            foreach (Collider c in Engine.LiveColliders())
            {
                Bounds b = c.WorldBounds();
                float t = b.Ray(origin, d);
                if (t <= 0f || t > maxDistance || t >= best) continue;
                best = t;
                hitInfo.transform = c.transform;
                hitInfo.point = origin + d * t;
            }
            return best != float.MaxValue;
        }
    }

    public class AnimationEvent
    {
        public string functionName;
        public float time;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public bool loop;
        List<AnimationEvent> m_events = new List<AnimationEvent>();

        public AnimationEvent[] events { get { return m_events.ToArray(); } }
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
    }

    /* what the controller asset holds: a clip that plays while a bool parameter is true */
    public class AnimatorState
    {
        public string parameter;
        public AnimationClip clip;
        /* the way out waits for the clip's end (the transition's "Has Exit Time"), even when the parameter goes false */
        public bool hasExitTime;
        /* colliders (paths under the animator's object) that the clip switches on while it plays: a swing's reach */
        public string[] colliders;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Unlike Unity, which runs a state machine from a controller asset, only these bool-bound
        /// states exist here: SetBool starts or stops them, SetFloat is only stored, and there is
        /// no SetTrigger, layer or blend tree.
        /// </summary>
        public List<AnimatorState> states = new List<AnimatorState>();
        [System.NonSerialized] Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [System.NonSerialized] Dictionary<string, float> floats = new Dictionary<string, float>();
        [System.NonSerialized] Dictionary<AnimatorState, float> playing = new Dictionary<AnimatorState, float>();

        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }

        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            bools[name] = value;
            if (value == was) return;
            foreach (AnimatorState s in states)
            {
                if (s.parameter != name) continue;
                if (value) Play(s, true);
                else if (!s.hasExitTime && playing.ContainsKey(s)) Play(s, false);
            }
        }

        void Play(AnimatorState s, bool on)
        {
            if (on) playing[s] = 0f;
            else playing.Remove(s);
            if (s.colliders == null) return;
            foreach (string path in s.colliders)
            {
                bool reach = on;
                foreach (AnimatorState p in playing.Keys) reach |= p.colliders != null && System.Array.IndexOf(p.colliders, path) >= 0;
                Transform t = transform.Find(path);
                if (t != null) foreach (Component c in t.m_gameObject.m_components) if (c is Collider) ((Collider)c).enabled = reach;
            }
        }

        /* switched off, the animator forgets its state and parameters */
        internal override void EngineEnable(bool on)
        {
            if (on) return;
            foreach (AnimatorState s in new List<AnimatorState>(playing.Keys)) Play(s, false);
            bools.Clear();
            floats.Clear();
        }

        /* clip events are sent to the object as the clip's time passes them */
        internal override void EngineStep(float dt, float unscaledDt)
        {
            if (!m_enabled || dt <= 0) return;
            foreach (AnimatorState s in new List<AnimatorState>(playing.Keys))
            {
                float from;
                if (!playing.TryGetValue(s, out from)) continue;
                float to = from + dt;
                playing[s] = to;
                foreach (AnimationEvent e in s.clip.events)
                    if (e.time > from && e.time <= to && playing.ContainsKey(s)) Engine.Send(m_gameObject, e.functionName, null);
                if (to >= s.clip.length && playing.ContainsKey(s))
                {
                    if (s.clip.loop && GetBool(s.parameter)) playing[s] = to - s.clip.length;
                    else Play(s, false);
                }
            }
        }
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        [System.NonSerialized] float m_time = -1f;

        public bool isPlaying { get { return m_time >= 0f; } }
        public bool Play() { m_time = 0f; return clip != null; }
        public void Stop() { m_time = -1f; }

        internal override void EngineStep(float dt, float unscaledDt)
        {
            if (m_time < 0f || clip == null) return;
            float from = m_time;
            m_time += dt;
            foreach (AnimationEvent e in clip.events)
                if (e.time > from && e.time <= m_time) Engine.Send(m_gameObject, e.functionName, null);
            if (m_time >= clip.length) m_time = clip.loop ? m_time - clip.length : -1f;
        }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip();
            c.name = name;
            c.length = (float)lengthSamples / frequency;
            return c;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop, mute;
        [System.NonSerialized] float m_time = -1f;

        public bool isPlaying { get { return m_time >= 0f; } }

        public void Play()
        {
            // No sound is made here: Play only logs the clip's name and tracks play time, and
            // volume is never used.
            m_time = 0f;
            if (clip != null && !mute) Debug.Log("[sound] " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop() { m_time = -1f; }

        internal override void EngineEnable(bool on) { if (!on) m_time = -1f; }

        internal override void EngineStep(float dt, float unscaledDt)
        {
            if (m_time < 0f || clip == null) return;
            m_time += unscaledDt;
            if (m_time >= clip.length) m_time = loop ? 0f : -1f;
        }
    }

    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop;
        public float startSize = 1f;
        /* the collision module's "send collision messages": while its collider touches another, each particle
           emitted (emissionRate a second) hits it with OnParticleCollision */
        public bool sendCollisionMessages;
        public float emissionRate = 10f;
        [System.NonSerialized] float m_time = -1f;

        /* plays on enable, for its duration */
        public bool IsAlive(bool withChildren)
        {
            // Counts only the emission duration: once it ends this gives false, whereas Unity's
            // IsAlive stays true while emitted particles still live.
            if (m_time >= 0f) return true;
            if (!withChildren) return false;
            foreach (Transform t in transform.m_children)
            {
                ParticleSystem ps = t.m_gameObject.GetComponent<ParticleSystem>();
                if (ps != null && t.m_gameObject.activeInHierarchy && ps.IsAlive(true)) return true;
            }
            return false;
        }

        internal override void EngineEnable(bool on) { m_time = on ? 0f : -1f; }

        internal override void EngineStep(float dt, float unscaledDt)
        {
            if (m_time < 0f) return;
            m_time += dt;
            if (m_time >= duration) m_time = loop ? 0f : -1f;
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are dropped here; Unity makes a texture of that size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
        }

        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        [System.NonSerialized] Material m_instance;

        /* the renderer's own copy, made on first use */
        public Material material
        {
            get
            {
                // The copy keeps the source's name, whereas Unity appends " (Instance)" to it.
                if (m_instance == null && sharedMaterial != null) m_instance = new Material(sharedMaterial);
                return m_instance;
            }
            set { m_instance = value; sharedMaterial = value; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        /// <summary>
        /// Field of view and aspect are fixed here at 60 degrees and 16:9, whereas Unity's can be
        /// set and its aspect follows the screen.
        /// </summary>
        const float fieldOfView = 60f, aspect = 16f / 9f;

        /* the first enabled camera tagged MainCamera */
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.objects)
                {
                    if (g.tag != "MainCamera" || !g.activeInHierarchy) continue;
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.m_enabled) return c;
                }
                return null;
            }
        }

        float HalfHeight(float depth)
        {
            return orthographic ? orthographicSize : System.Math.Max(depth, 0.01f) * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(l.z);
            return new Vector3(0.5f + l.x / (2f * h * aspect), 0.5f + l.y / (2f * h), l.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            Vector3 l = new Vector3((position.x - 0.5f) * 2f * h * aspect, (position.y - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * l;
        }
    }

    /* walks straight toward its destination at its speed while enabled and not stopped */
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        [System.NonSerialized] Vector3 m_destination;
        [System.NonSerialized] bool m_hasPath, m_stopped;

        public Vector3 destination
        {
            get { return m_hasPath ? m_destination : transform.position; }
            set { m_destination = value; m_hasPath = true; }
        }

        public float remainingDistance
        {
            get
            {
                if (!m_hasPath) return 0f;
                Vector3 d = m_destination - transform.position;
                // Straight horizontal distance to the destination; Unity measures along the
                // computed path.
                return new Vector3(d.x, 0, d.z).magnitude;
            }
        }

        public void Stop() { m_stopped = true; }
        public void Resume() { m_stopped = false; }

        /* switched off, the agent leaves the navmesh: it comes back with no path and not stopped */
        internal override void EngineEnable(bool on) { if (!on) { m_stopped = false; m_hasPath = false; } }

        internal override void EngineStep(float dt, float unscaledDt)
        {
            if (!m_enabled || m_stopped || !m_hasPath || dt <= 0) return;
            float left = remainingDistance;
            if (left <= stoppingDistance) return;
            Vector3 pos = transform.position;
            Vector3 target = new Vector3(m_destination.x, pos.y, m_destination.z);
            // Moves in a straight line at full speed with an instant turn and keeps its height: no
            // path around obstacles, acceleration or angular speed as Unity's agent has.
            Vector3 next = Vector3.MoveTowards(pos, target, System.Math.Min(speed * dt, left - stoppingDistance));
            if (next != pos) transform.rotation = Quaternion.LookRotation(next - pos);
            transform.position = next;
        }
    }
}
