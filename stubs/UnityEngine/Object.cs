// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and the transform tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [System.NonSerialized] internal bool m_destroyed;
        internal string m_name;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        /* a destroyed object compares equal to null, as in Unity */
        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.m_destroyed;
            bool bn = (object)b == null || b.m_destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && m_destroyed); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        /* clones the whole hierarchy; Awake runs at once on the active clone */
        public static Object Instantiate(Object original) { return Engine.Clone(original); }

        /// <summary>
        /// Any GameObject, root or child, is marked here; Unity honours DontDestroyOnLoad only for
        /// root objects and components on them, and warns otherwise.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target is Component ? ((Component)target).gameObject : target as GameObject;
            if (g != null) g.m_dontDestroy = true;
        }

        public static void Destroy(Object obj) { Engine.DestroyObject(obj); }
    }

    public sealed class GameObject : Object
    {
        [System.NonSerialized] internal Transform m_transform;
        [System.NonSerialized] internal List<Component> m_components = new List<Component>();
        internal bool m_active = true;
        internal bool m_dontDestroy;
        string m_tag = "Untagged";

        public GameObject(string name)
        {
            m_name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            Engine.Register(this);
        }

        public Transform transform { get { return m_transform; } }
        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool activeSelf { get { return m_active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_active) return false;
                Transform p = m_transform.m_parent;
                return p == null || p.m_gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            Engine.Refresh(this);
        }

        public bool CompareTag(string tag) { return m_tag == tag; }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T && !c.m_destroyed) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
                if (c.GetType().Name == type && !c.m_destroyed) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(System.Type type)
        {
            Component c = (Component)System.Activator.CreateInstance(type);
            c.m_gameObject = this;
            m_components.Add(c);
            Engine.RefreshComponent(c);
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            if (!Engine.Send(this, methodName, value))
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName)
        {
            if (!Engine.Broadcast(this, methodName, null))
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        /* first active object with the tag */
        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined just matches nothing and gives null in this stub, unlike
            // Unity, which throws for an undefined tag.
            foreach (GameObject g in Engine.objects)
                if (g.m_tag == tag && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
    }

    public class Component : Object
    {
        [System.NonSerialized] internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.m_transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }
        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName, null); }
        public void BroadcastMessage(string methodName) { m_gameObject.BroadcastMessage(methodName); }

        /* the engine's own work for built-in components: switched on or off, and one frame */
        internal virtual void EngineEnable(bool on) { }
        internal virtual void EngineStep(float dt, float unscaledDt) { }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                Engine.RefreshComponent(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [System.NonSerialized] internal bool m_awoken, m_onEnabled, m_started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this); }
    }

    public class Transform : Component
    {
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;
        [System.NonSerialized] internal Transform m_parent;
        [System.NonSerialized] internal List<Transform> m_children = new List<Transform>();

        /* setting the parent keeps the world position, rotation and scale */
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                Vector3 pos = position;
                Quaternion rot = rotation;
                Vector3 scale = lossyScale;
                if (m_parent != null) m_parent.m_children.Remove(this);
                m_parent = value;
                Engine.TreeChanged();
                if (value != null) value.m_children.Add(this);
                position = pos;
                rotation = rot;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
                Engine.Refresh(m_gameObject);
            }
        }

        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
        }

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
        }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        /* moves along the object's own axes */
        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        /* the descendant at a path of names ("a/b") */
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public int childCount { get { return m_children.Count; } }
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
        /// throws its own UnityException for a child out of bounds.
        /// </summary>
        public Transform GetChild(int index) { return m_children[index]; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal float resumeTime;
        internal int frame;
        internal bool done;
    }
}
