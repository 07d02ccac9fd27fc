// Stand-in for the Unity engine (UnityEngine): the player loop that the host and tests step, scene loading,
// object life cycle (Awake, OnEnable, Start, OnDisable), messages, coroutines, cloning and triggers.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        static Dictionary<System.ValueTuple<System.Type, string>, MethodInfo> methods = new Dictionary<System.ValueTuple<System.Type, string>, MethodInfo>();
        static Dictionary<System.Type, List<FieldInfo>> fieldCache = new Dictionary<System.Type, List<FieldInfo>>();
        static HashSet<long> touching = new HashSet<long>();
        static Dictionary<long, Collider[]> pairs = new Dictionary<long, Collider[]>();
        static Dictionary<long, float> particleHit = new Dictionary<long, float>();
        static int suspended;
        static List<GameObject> created = new List<GameObject>();
        static string pendingScene;
        static AsyncOperation pendingOp;

        /* exceptions thrown by game code, logged as Unity does */
        public static List<System.Exception> exceptions = new List<System.Exception>();
        public static string loadedScene;
        static int frameCount;

        public static void RegisterScene(string name, System.Action build) { scenes[name] = build; }

        /* every live object, prefabs included */
        public static IEnumerable<GameObject> AllObjects { get { return objects.ToArray(); } }

        internal static void Register(GameObject g)
        {
            objects.Add(g);
            roots = null;
            if (suspended > 0) created.Add(g);
        }

        /* replaces the scene's objects (all but DontDestroyOnLoad roots) with the builder's */
        public static void LoadScene(string name)
        {
            System.Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            // The new scene is built during this call, whereas Unity's SceneManager.LoadScene only
            // finishes the swap in the next frame.
            foreach (GameObject g in objects.ToArray())
                if (!g.m_destroyed && g.m_transform.m_parent == null && !g.m_dontDestroy) DestroyObject(g);
            loadedScene = name;
            Build(build);
        }

        static void Build(System.Action build)
        {
            suspended++;
            List<GameObject> outer = created;
            created = new List<GameObject>();
            try { build(); }
            finally { suspended--; }
            List<GameObject> made = created;
            created = outer;
            if (suspended > 0) { created.AddRange(made); return; }
            foreach (GameObject g in made)
                if (!g.m_destroyed) RefreshOne(g);
        }

        internal static void QueueLoad(string name, AsyncOperation op) { pendingScene = name; pendingOp = op; }

        /* one frame of dt real seconds */
        public static void Step(float dt)
        {
            frameCount++;
            // deltaTime is not capped here, unlike Unity, which limits it by Time.maximumDeltaTime
            // (a third of a second by default).
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += dt;

            if (pendingScene != null)
            {
                string name = pendingScene;
                AsyncOperation op = pendingOp;
                pendingScene = null;
                pendingOp = null;
                LoadScene(name);
                op.m_done = true;
            }

            RunStarts();
            // FixedUpdate runs once per frame with the frame's deltaTime, not on Unity's fixed
            // timestep, which may run it zero or several times in a frame.
            if (Time.deltaTime > 0) Call("FixedUpdate");
            // Animators, animations, audio, particles and agents advance here, before Update;
            // Unity evaluates animation after Update and coroutines, just before LateUpdate.
            foreach (GameObject g in Active())
            {
                foreach (Component c in g.m_components.ToArray())
                    if (!c.m_destroyed && g.activeInHierarchy) Guard(() => c.EngineStep(Time.deltaTime, dt));
            }
            CheckTriggers();
            Call("Update");
            RunCoroutines();
            Call("LateUpdate");
            Input.EndFrame();
        }

        /* runs frames for the given real time */
        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Step(dt);
        }

        public static void Quit()
        {
            Call("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /* forgets every object, scene and clock (tests start clean) */
        public static void Reset()
        {
            objects.Clear();
            roots = null;
            coroutines.Clear();
            scenes.Clear();
            touching.Clear();
            pairs.Clear();
            particleHit.Clear();
            exceptions.Clear();
            created.Clear();
            pendingScene = null;
            loadedScene = null;
            suspended = 0;
            frameCount = 0;
            Time.Reset();
            Input.EndFrame();
        }

        /* the objects active in hierarchy, found from the roots without entering inactive subtrees */
        static List<GameObject> Active()
        {
            List<GameObject> list = new List<GameObject>();
            if (roots == null)
            {
                roots = new List<GameObject>();
                foreach (GameObject g in objects)
                    if (g.m_transform.m_parent == null) roots.Add(g);
            }
            foreach (GameObject g in roots)
                if (g.m_active && !g.m_destroyed && g.m_transform.m_parent == null) Collect(g, list);
            return list;
        }

        /* the root objects, found again when the tree changes */
        static List<GameObject> roots;
        internal static void TreeChanged() { roots = null; }

        static void Collect(GameObject g, List<GameObject> list)
        {
            list.Add(g);
            foreach (Transform t in g.m_transform.m_children)
                if (t.m_gameObject.m_active) Collect(t.m_gameObject, list);
        }

        static void RunStarts()
        {
            foreach (GameObject g in Active())
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.m_started || !mb.m_awoken || !mb.m_enabled || mb.m_destroyed || !g.activeInHierarchy) continue;
                    mb.m_started = true;
                    Invoke(mb, "Start", null);
                }
            }
        }

        /* Unity message to every started, enabled behaviour of active objects */
        static void Call(string message)
        {
            foreach (GameObject g in Active())
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || !mb.m_started || !mb.m_enabled || mb.m_destroyed || !g.activeInHierarchy) continue;
                    Invoke(mb, message, null);
                }
            }
        }

        internal static void Guard(System.Action a)
        {
            try { a(); }
            catch (System.Exception e) { LogException(e); }
        }

        static void LogException(System.Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static MethodInfo Method(System.Type t, string name)
        {
            System.ValueTuple<System.Type, string> key = System.ValueTuple.Create(t, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (System.Type b = t; b != null && m == null; b = b.BaseType)
            {
                foreach (MethodInfo mi in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
            }
            methods[key] = m;
            return m;
        }

        /* calls a method by name, private ones included; false when there is none */
        internal static bool Invoke(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { arg };
            try
            {
                object r = m.Invoke(mb, args);
                IEnumerator routine = r as IEnumerator;
                // An IEnumerator from Start or OnTriggerEnter becomes a coroutine; one returned by
                // any other message, such as OnTriggerExit, is dropped, though Unity runs it as a
                // coroutine.
                if (routine != null && (name == "Start" || name == "OnTriggerEnter")) StartCoroutine(mb, routine);
            }
            catch (System.Exception e) { LogException(e); }
            return true;
        }

        internal static bool Send(GameObject g, string name, object arg)
        {
            if (!g.activeInHierarchy) return false;
            bool found = false;
            foreach (Component c in g.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_destroyed && Invoke(mb, name, arg)) found = true;
            }
            return found;
        }

        internal static bool Broadcast(GameObject g, string name, object arg)
        {
            if (!g.activeInHierarchy) return false;
            bool found = Send(g, name, arg);
            foreach (Transform t in g.m_transform.m_children.ToArray())
                if (Broadcast(t.m_gameObject, name, arg)) found = true;
            return found;
        }

        #region life cycle

        /* brings the subtree's components in line with its active state */
        internal static void Refresh(GameObject g)
        {
            if (suspended > 0 || g.m_destroyed) return;
            RefreshOne(g);
        }

        static void RefreshOne(GameObject g)
        {
            foreach (Component c in g.m_components.ToArray()) RefreshComponent(c);
            foreach (Transform t in g.m_transform.m_children.ToArray()) RefreshOne(t.m_gameObject);
        }

        internal static void RefreshComponent(Component c)
        {
            if (suspended > 0 || c.m_destroyed) return;
            GameObject g = c.m_gameObject;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
            {
                Behaviour b = c as Behaviour;
                c.EngineEnable(g.activeInHierarchy && (b == null || b.m_enabled));
                return;
            }
            if (g.activeInHierarchy && !mb.m_awoken)
            {
                mb.m_awoken = true;
                Invoke(mb, "Awake", null);
            }
            bool want = !mb.m_destroyed && g.activeInHierarchy && mb.m_enabled && mb.m_awoken;
            if (want && !mb.m_onEnabled)
            {
                mb.m_onEnabled = true;
                Invoke(mb, "OnEnable", null);
            }
            else if (!want && mb.m_onEnabled)
            {
                mb.m_onEnabled = false;
                Invoke(mb, "OnDisable", null);
            }
            if (!g.activeInHierarchy) StopCoroutines(mb);
        }

        /// <summary>
        /// Takes effect at once, as Unity's DestroyImmediate does; Unity's Destroy waits until the
        /// end of the frame.
        /// </summary>
        internal static void DestroyObject(Object obj)
        {
            if (obj == null) return;
            GameObject g = obj as GameObject;
            if (g == null)
            {
                Component c = (Component)obj;
                if (c is Transform) { DestroyObject(c.m_gameObject); return; }
                DestroyComponent(c);
                c.m_gameObject.m_components.Remove(c);
                return;
            }
            foreach (Transform t in g.m_transform.m_children.ToArray()) DestroyObject(t.m_gameObject);
            foreach (Component c in g.m_components.ToArray()) DestroyComponent(c);
            if (g.m_transform.m_parent != null) g.m_transform.m_parent.m_children.Remove(g.m_transform);
            g.m_destroyed = true;
            objects.Remove(g);
            roots = null;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.m_onEnabled) { mb.m_onEnabled = false; Invoke(mb, "OnDisable", null); }
                if (mb.m_awoken) Invoke(mb, "OnDestroy", null);
                StopCoroutines(mb);
            }
            else c.EngineEnable(false);
            c.m_destroyed = true;
        }

        #endregion

        #region coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (!mb.m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.owner = mb;
            co.routine = routine;
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner == (object)mb) { co.done = true; coroutines.Remove(co); }
        }

        /* runs the routine to its next yield; a finished one wakes the routines waiting on it */
        static void Advance(Coroutine co)
        {
            co.frame = frameCount;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (System.Exception e) { LogException(e); more = false; }
            if (co.done) return;
            if (!more)
            {
                co.done = true;
                coroutines.Remove(co);
                foreach (Coroutine w in coroutines.ToArray())
                    if (w.waitFor == co && !w.done) Advance(w);
                return;
            }
            co.waitFor = co.routine.Current;
            WaitForSeconds ws = co.waitFor as WaitForSeconds;
            if (ws != null) co.resumeTime = Time.time + ws.m_seconds;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.frame == frameCount) continue;
                object w = co.waitFor;
                bool ready;
                // Any yielded value other than WaitForSeconds, Coroutine or AsyncOperation, null
                // included, resumes on the next frame; Unity resumes after WaitForEndOfFrame at
                // the end of the same frame and after WaitForFixedUpdate at the next fixed step.
                if (w is WaitForSeconds) ready = Time.time >= co.resumeTime;
                else if (w is Coroutine) ready = ((Coroutine)w).done;
                else if (w is AsyncOperation) ready = ((AsyncOperation)w).isDone;
                else ready = true;
                if (ready) Advance(co);
            }
        }

        #endregion

        #region cloning

        internal static Object Clone(Object original)
        {
            GameObject src = original is GameObject ? (GameObject)original : ((Component)original).m_gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = null;
            Build(() =>
            {
                copy = CloneTree(src, map);
                copy.m_name = src.m_name + "(Clone)";
                copy.m_transform.m_localPosition = src.m_transform.position;
                copy.m_transform.m_localRotation = src.m_transform.rotation;
                foreach (KeyValuePair<Object, Object> kv in map)
                {
                    if (!(kv.Key is Component)) continue;
                    Vector3 keepPos = ((Component)kv.Value).transform.m_localPosition;
                    Quaternion keepRot = ((Component)kv.Value).transform.m_localRotation;
                    CopyFields(kv.Key, kv.Value, map);
                    if (kv.Value == (object)copy.m_transform) { copy.m_transform.m_localPosition = keepPos; copy.m_transform.m_localRotation = keepRot; }
                }
            });
            return original is GameObject ? copy : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.m_name);
            g.tag = src.tag;
            g.m_active = src.m_active;
            map[src] = g;
            map[src.m_transform] = g.m_transform;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component n = (Component)System.Activator.CreateInstance(c.GetType());
                n.m_gameObject = g;
                g.m_components.Add(n);
                map[c] = n;
            }
            foreach (Transform t in src.m_transform.m_children)
            {
                GameObject child = CloneTree(t.m_gameObject, map);
                child.m_transform.m_parent = g.m_transform;
                g.m_transform.m_children.Add(child.m_transform);
            }
            return g;
        }

        /* the fields Unity serializes: all of the engine's own, public ones of game scripts */
        static List<FieldInfo> Fields(System.Type type)
        {
            List<FieldInfo> list;
            if (fieldCache.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            Assembly engine = typeof(Object).Assembly;
            for (System.Type t = type; t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(System.NonSerializedAttribute), false)) continue;
                    // Only public fields of game scripts are copied here: private ones marked
                    // SerializeField keep their defaults in the clone, though Unity copies them.
                    if (t.Assembly == engine || (f.IsPublic && Serializable(f.FieldType))) list.Add(f);
                }
            }
            fieldCache[type] = list;
            return list;
        }

        static bool Serializable(System.Type t)
        {
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            // A field whose type is a game's own Serializable class or struct is not copied here,
            // though Unity serializes it; only engine value types pass.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsValueType && t.Assembly == typeof(Object).Assembly);
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            if (o != null)
            {
                Object m;
                return map.TryGetValue(o, out m) ? m : o;
            }
            System.Array arr = v as System.Array;
            if (arr != null)
            {
                System.Array n = System.Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) n.SetValue(CopyValue(arr.GetValue(i), map), i);
                return n;
            }
            IList list = v as IList;
            if (list != null)
            {
                IList n = (IList)System.Activator.CreateInstance(v.GetType());
                foreach (object e in list) n.Add(CopyValue(e, map));
                return n;
            }
            /* a plain serialized class of the engine or a plug-in (a button's call, an animator state): copied by value */
            if (v != null && v.GetType().IsClass && !(v is string) && v.GetType().Assembly == typeof(Object).Assembly)
            {
                object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
                foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(n, CopyValue(f.GetValue(v), map));
                return n;
            }
            return v;
        }

        #endregion

        #region triggers

        /* enabled colliders on active objects whose boxes meet get OnTriggerEnter / OnTriggerExit on both sides */
        static void CheckTriggers()
        {
            // Pairs are tested once per frame on boxes; unlike Unity, no Rigidbody is needed on
            // either side, and OnTriggerStay is never sent.
            List<Collider> live = new List<Collider>(LiveColliders());
            Bounds[] b = new Bounds[live.Count];
            for (int i = 0; i < live.Count; i++) b[i] = live[i].WorldBounds();
            HashSet<long> now = new HashSet<long>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], c = live[j];
                    if (a.m_gameObject == c.m_gameObject || (!a.isTrigger && !c.isTrigger && !Emits(a) && !Emits(c))) continue;
                    if (!b[i].Intersects(b[j])) continue;
                    long key = PairKey(a, c);
                    now.Add(key);
                    bool enter = !touching.Contains(key);
                    pairs[key] = new Collider[] { a, c };
                    if (enter && (a.isTrigger || c.isTrigger))
                    {
                        Send(a.m_gameObject, "OnTriggerEnter", c);
                        Send(c.m_gameObject, "OnTriggerEnter", a);
                    }
                    float next;
                    if ((Emits(a) || Emits(c)) && (enter || !particleHit.TryGetValue(key, out next) || Time.time >= next))
                    {
                        particleHit[key] = Time.time + 1f / System.Math.Max(Rate(a), Rate(c));
                        Send(a.m_gameObject, "OnParticleCollision", c.m_gameObject);
                        Send(c.m_gameObject, "OnParticleCollision", a.m_gameObject);
                    }
                }
            }
            foreach (long key in touching)
            {
                if (now.Contains(key)) continue;
                Collider[] p = pairs[key];
                pairs.Remove(key);
                particleHit.Remove(key);
                if (!p[0].m_enabled || !p[1].m_enabled || !p[0].m_gameObject.activeInHierarchy || !p[1].m_gameObject.activeInHierarchy) continue;
                if (p[0].isTrigger || p[1].isTrigger)
                {
                    Send(p[0].m_gameObject, "OnTriggerExit", p[1]);
                    Send(p[1].m_gameObject, "OnTriggerExit", p[0]);
                }
            }
            touching = now;
        }

        /* a playing particle effect whose collider sends collision messages */
        static bool Emits(Collider c)
        {
            ParticleSystem ps = c.m_gameObject.GetComponent<ParticleSystem>();
            return ps != null && ps.sendCollisionMessages && ps.IsAlive(false);
        }

        static float Rate(Collider c)
        {
            return Emits(c) ? c.m_gameObject.GetComponent<ParticleSystem>().emissionRate : 0f;
        }

        static System.Runtime.CompilerServices.ConditionalWeakTable<Collider, object> ids = new System.Runtime.CompilerServices.ConditionalWeakTable<Collider, object>();
        static long nextId;

        static long PairKey(Collider a, Collider b)
        {
            long x = (long)ids.GetValue(a, k => ++nextId), y = (long)ids.GetValue(b, k => ++nextId);
            return x < y ? (x << 32) | y : (y << 32) | x;
        }

        internal static IEnumerable<Collider> LiveColliders()
        {
            foreach (GameObject g in Active())
            {
                foreach (Component c in g.m_components)
                {
                    Collider col = c as Collider;
                    if (col != null && col.m_enabled && !col.m_destroyed) yield return col;
                }
            }
        }

        #endregion
    }
}
