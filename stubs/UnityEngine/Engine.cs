// Stand-in for the Unity engine: Engine, the part of Unity's player loop that a host program drives.
//
// Host API (this class is not part of Unity; it replaces the player that runs the game):
//   Engine.LoadScene(string sceneName)   load a scene now: destroys every object not marked DontDestroyOnLoad
//                                        and makes a GameObject holding the MonoBehaviour whose class is named
//                                        sceneName (found in the loaded assemblies), as the scene file would.
//   Engine.RunFrame(float dt)            run one frame of dt seconds (scaled by Time.timeScale; while a WWW request is
//                                        open the frame waits up to dt in real time for it), in Unity's order:
//                                        Start (for behaviours not started yet), Update, Invoke, coroutines
//                                        (yield null / WaitForSeconds / Coroutine / WWW),
//                                        LateUpdate, OnGUI, coroutines waiting for WaitForEndOfFrame, the
//                                        objects passed to Destroy, then a scene asked for by SceneManager.LoadScene.
//   Engine.RunFrames(int count, float dt)
//   Engine.ActiveSceneName               name of the scene loaded last
//   Engine.SetScreenSize(int w, int h)   Screen.width/height (default 960x640)
//   Engine.SetMousePosition(Vector3), Engine.SetMouseButton(int button, bool down), Engine.SetKey(KeyCode, bool down),
//   Engine.SetTouches(params Touch[])    the input state the next frames see (GetMouseButtonDown etc. report the change)
//   Engine.TypeText(string text)         type text as the device's user: into the on-screen keyboard while one is
//                                        open (TouchScreenKeyboard; '\n' presses its Done key), else as the
//                                        next frame's Input.inputString ('\b' is backspace, '\n' return)
//   Engine.QuitRequested                 true once Application.Quit was called
//   Engine.ErrorCount, Engine.Errors     how many errors / which messages Debug.LogError and LogException logged
//   Engine.ResourcesRoot                 folder Resources.Load reads (default: a Resources folder next to the game's
//                                        assembly, else AnimationOrTween/Resources found walking up from the
//                                        current directory)
//   Engine.DataPath                      folder for Application.persistentDataPath/temporaryCachePath and PlayerPrefs
//                                        (default: UnityData under the current directory)
//   Engine.Reset()                       destroy every object (DontDestroyOnLoad ones too) and clear the queues,
//                                        the input state and the error count: a fresh player for the next run
// Each callback the engine makes (Awake, Start, Update, coroutine steps, ...) runs inside try/catch: an
// exception is logged as an error (Debug.LogException) and the loop goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static string s_PendingScene;
        static string s_ActiveScene = string.Empty;

        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float time;
            public float repeat;
        }

        // ---- host API ----

        public static string ActiveSceneName { get { return s_ActiveScene; } }
        public static bool QuitRequested { get { return Application.s_QuitRequested; } }
        public static int ErrorCount { get { return Debug.s_Errors.Count; } }
        public static IList<string> Errors { get { return Debug.s_Errors.AsReadOnly(); } }
        public static string ResourcesRoot { get { return Resources.Root; } set { Resources.Root = value; } }
        public static string DataPath { get { return Application.DataRoot; } set { Application.DataRoot = value; } }

        public static void SetScreenSize(int width, int height) { Screen.s_Width = width; Screen.s_Height = height; }
        public static void SetMousePosition(Vector3 position) { Input.s_MousePosition = position; }
        public static void SetMouseButton(int button, bool down) { Input.s_Mouse[button] = down; }
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) Input.s_Keys.Add(key);
            else Input.s_Keys.Remove(key);
        }
        public static void SetTouches(params Touch[] touches) { Input.s_Touches = touches ?? new Touch[0]; }
        public static void TypeText(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            if (TouchScreenKeyboard.s_Open != null) TouchScreenKeyboard.s_Open.Type(text);
            else Input.s_Typed += text;
        }

        public static void LoadScene(string sceneName)
        {
            s_PendingScene = null;
            DoLoadScene(sceneName);
            while (s_PendingScene != null)
            {
                string next = s_PendingScene;
                s_PendingScene = null;
                DoLoadScene(next);
            }
        }

        public static void RunFrames(int count, float dt)
        {
            for (int i = 0; i < count; i++) RunFrame(dt);
        }

        /// <summary>
        /// No FixedUpdate step is run in this frame loop, unlike Unity, which calls FixedUpdate on
        /// its own fixed time step.
        /// </summary>
        public static void RunFrame(float dt)
        {
            WWW.WaitOpen(dt);
            Time.Advance(dt);
            Input.BeginFrame();

            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour b in all)
            {
                if (!IsLive(b) || b.m_Started) continue;
                b.m_Started = true;
                MethodInfo start = Methods(b.GetType()).Start;
                if (start == null) continue;
                object r = Call(b, start, null);
                IEnumerator routine = r as IEnumerator;
                if (routine != null && IsLive(b)) StartCoroutine(b, routine, "Start");
            }
            foreach (MonoBehaviour b in all)
                if (IsLive(b) && b.m_Started && Methods(b.GetType()).Update != null) Call(b, Methods(b.GetType()).Update, null);

            RunInvokes();
            RunCoroutines(false);

            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (IsLive(b) && b.m_Started && Methods(b.GetType()).LateUpdate != null) Call(b, Methods(b.GetType()).LateUpdate, null);
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                // OnGUI is called once per frame here, with GUI.BeginOnGUI before each behaviour,
                // while Unity calls OnGUI once per GUI event, so at least a layout pass and a
                // repaint pass each frame.
                if (IsLive(b) && b.m_Started && Methods(b.GetType()).OnGUI != null)
                {
                    GUI.BeginOnGUI();
                    Call(b, Methods(b.GetType()).OnGUI, null);
                }
            }

            RunCoroutines(true);
            ProcessDestroys(false);

            while (s_PendingScene != null)
            {
                string next = s_PendingScene;
                s_PendingScene = null;
                DoLoadScene(next);
            }
            Input.EndFrame();
        }

        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null) DestroyGameObject(go);
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_PendingScene = null;
            s_ActiveScene = string.Empty;
            Debug.s_Errors.Clear();
            Application.s_QuitRequested = false;
            Input.ResetState();
        }

        // ---- registry ----

        internal static void Register(GameObject go)
        {
            if (go.IsAssetTree) return;
            if (!go.m_Registered)
            {
                go.m_Registered = true;
                s_Objects.Add(go);
                foreach (Component c in go.m_Components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_Destroyed) s_Behaviours.Add(mb);
                }
            }
            foreach (Transform child in go.transform.m_Children) Register(child.gameObject);
        }

        internal static IEnumerable<GameObject> SceneObjects() { return s_Objects.ToArray(); }

        internal static int RootIndex(Transform t)
        {
            int i = 0;
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || go.transform.m_Parent != null) continue;
                if (go.transform == t) return i;
                i++;
            }
            return -1;
        }

        internal static List<Object> FindSceneObjects(Type type, bool includeInactive)
        {
            var found = new List<Object>();
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
                if (type.IsInstanceOfType(go)) { found.Add(go); continue; }
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            return found;
        }

        // ---- life cycle ----

        static bool IsLive(MonoBehaviour b)
        {
            return !b.m_Destroyed && b.m_Awoken && b.m_Enabled && b.m_GameObject.activeInHierarchy;
        }

        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.gameObject;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || !go.m_Registered) return;
            s_Behaviours.Add(mb);
            if (go.activeInHierarchy) Activate(mb);
        }

        // Awake and OnEnable for the behaviours of an object just made (Instantiate), parents first.
        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && go.activeInHierarchy) Activate(mb);
            }
            foreach (Transform child in go.transform.m_Children.ToArray()) Awaken(child.gameObject);
        }

        static void Activate(MonoBehaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                MethodInfo awake = Methods(b.GetType()).Awake;
                if (awake != null) Call(b, awake, null);
            }
            if (b.m_Enabled && !b.m_OnEnableCalled && !b.m_Destroyed && b.m_GameObject.activeInHierarchy)
            {
                b.m_OnEnableCalled = true;
                MethodInfo onEnable = Methods(b.GetType()).OnEnable;
                if (onEnable != null) Call(b, onEnable, null);
            }
        }

        static void Deactivate(MonoBehaviour b)
        {
            if (!b.m_OnEnableCalled) return;
            b.m_OnEnableCalled = false;
            MethodInfo onDisable = Methods(b.GetType()).OnDisable;
            if (onDisable != null) Call(b, onDisable, null);
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (!go.m_Registered || go.m_Destroyed) return;
            if (go.activeInHierarchy != active) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                if (active) Activate(mb);
                else
                {
                    Deactivate(mb);
                    StopCoroutines(mb, null, null, null);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) ActivationChanged(child.gameObject, active);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || !mb.m_GameObject.m_Registered || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled) Activate(mb);
            else Deactivate(mb);
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : float.NegativeInfinity));
        }

        static void ProcessDestroys(bool all)
        {
            if (s_PendingDestroy.Count > 0)
            {
                var due = new List<Object>();
                for (int i = 0; i < s_PendingDestroy.Count; i++)
                {
                    if (all || s_PendingDestroy[i].Value <= Time.time)
                    {
                        due.Add(s_PendingDestroy[i].Key);
                        s_PendingDestroy.RemoveAt(i);
                        i--;
                    }
                }
                foreach (Object o in due) DestroyNow(o);
            }
            s_Objects.RemoveAll(go => go.m_Destroyed);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    return;
                }
                DestroyComponent(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed) return;
            if (go.activeInHierarchy) DisableTree(go);
            DestroyTree(go);
            Transform t = go.transform;
            if (t.m_Parent != null && !t.m_Parent.m_Destroyed) t.m_Parent.m_Children.Remove(t);
        }

        static void DisableTree(GameObject go)
        {
            if (!go.m_ActiveSelf) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed) Deactivate(mb);
            }
            foreach (Transform child in go.transform.m_Children.ToArray()) DisableTree(child.gameObject);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.m_Destroyed) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && mb.m_Awoken)
                {
                    MethodInfo onDestroy = Methods(mb.GetType()).OnDestroy;
                    if (onDestroy != null) Call(mb, onDestroy, null);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray()) DestroyTree(child.gameObject);
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) { StopCoroutines(mb, null, null, null); CancelInvoke(mb, null); }
            }
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Deactivate(mb);
                if (mb.m_Awoken && !mb.m_Destroyed)
                {
                    MethodInfo onDestroy = Methods(mb.GetType()).OnDestroy;
                    if (onDestroy != null) Call(mb, onDestroy, null);
                }
                StopCoroutines(mb, null, null, null);
                CancelInvoke(mb, null);
            }
            c.m_Destroyed = true;
            if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
        }

        // ---- scenes ----

        static readonly Dictionary<string, Type> s_SceneTypes = new Dictionary<string, Type>();

        internal static void RequestSceneLoad(string sceneName) { s_PendingScene = sceneName; }

        static Type FindSceneType(string sceneName)
        {
            Type found;
            if (s_SceneTypes.TryGetValue(sceneName, out found)) return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.Name != sceneName || !typeof(MonoBehaviour).IsAssignableFrom(t) || t.IsAbstract) continue;
                    if (found == null || t.Namespace == null) found = t;
                }
            }
            if (found != null) s_SceneTypes[sceneName] = found;
            return found;
        }

        static void DoLoadScene(string sceneName)
        {
            Type sceneType = sceneName == null ? null : FindSceneType(sceneName);
            if (sceneType == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroyOnLoad) DestroyGameObject(go);
            ProcessDestroys(false);
            s_ActiveScene = sceneName;
            GameObject root = new GameObject(sceneName);
            root.AddComponent(sceneType);
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (!IsLive(b)) continue;
                MethodInfo m = FindMethod(b.GetType(), "OnLevelWasLoaded");
                // The level index passed here is always 0, whereas Unity passes the loaded scene's
                // build index.
                if (m != null) Call(b, m, m.GetParameters().Length == 1 ? new object[] { 0 } : null);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_Routine = routine;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.m_StepFrame = Time.frameCount;
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0)
                {
                    Finish(co);
                    // a coroutine waiting for this one goes on in the same frame
                    foreach (Coroutine waiting in s_Coroutines.ToArray())
                        if (waiting.m_Waiting == (object)co && !waiting.m_Done && !waiting.m_Owner.m_Destroyed) Advance(waiting);
                    return;
                }
                IEnumerator top = co.m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_Done) return;
                if (!more) { co.m_Stack.Pop(); continue; }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { co.m_Stack.Push(nested); continue; }
                co.m_Waiting = y;
                WaitForSeconds wait = y as WaitForSeconds;
                if (wait != null) co.m_ResumeTime = Time.time + wait.m_Seconds;
                return;
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.m_Waiting;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || co.m_StepFrame == Time.frameCount) return false;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= co.m_ResumeTime;
            if (w is Coroutine) return ((Coroutine)w).m_Done;
            if (w is WWW) return ((WWW)w).isDone;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Owner.m_Destroyed) continue;
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName, IEnumerator routine, Coroutine coroutine)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != (object)owner) continue;
                if (methodName != null && co.m_MethodName != methodName) continue;
                if (routine != null && co.m_Routine != routine) continue;
                if (coroutine != null && co != (object)coroutine) continue;
                Finish(co);
            }
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour b, string methodName, object value)
        {
            MethodInfo m = FindMethod(b.GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Call(b, m, m.GetParameters().Length == 1 ? new object[] { value } : null) as IEnumerator;
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            var e = new InvokeEntry();
            e.target = target;
            e.method = method;
            e.time = Time.time + time;
            e.repeat = repeat;
            s_Invokes.Add(e);
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            s_Invokes.RemoveAll(e => e.target == (object)target && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return s_Invokes.Exists(e => e.target == (object)target && (method == null || e.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.target.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (Time.time < e.time) continue;
                if (e.repeat > 0f) e.time += e.repeat;
                else s_Invokes.Remove(e);
                MethodInfo m = FindMethod(e.target.GetType(), e.method);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
                    continue;
                }
                Call(e.target, m, null);
            }
        }

        // ---- messages ----

        internal static bool SendMessageTo(GameObject go, string methodName, object value)
        {
            if (!go.activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), methodName);
                if (m == null) continue;
                received = true;
                Call(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
            }
            return received;
        }

        // ---- reflection ----

        class MethodSet
        {
            public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy;
        }

        static readonly Dictionary<Type, MethodSet> s_MethodSets = new Dictionary<Type, MethodSet>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_MethodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        static MethodSet Methods(Type type)
        {
            MethodSet set;
            if (s_MethodSets.TryGetValue(type, out set)) return set;
            set = new MethodSet();
            set.Awake = FindMethod(type, "Awake", 0);
            set.OnEnable = FindMethod(type, "OnEnable", 0);
            set.Start = FindMethod(type, "Start", 0);
            set.Update = FindMethod(type, "Update", 0);
            set.LateUpdate = FindMethod(type, "LateUpdate", 0);
            set.OnGUI = FindMethod(type, "OnGUI", 0);
            set.OnDisable = FindMethod(type, "OnDisable", 0);
            set.OnDestroy = FindMethod(type, "OnDestroy", 0);
            s_MethodSets[type] = set;
            return set;
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            MethodInfo m;
            if (s_MethodCache.TryGetValue(key, out m)) return m;
            m = FindMethod(type, name, 0) ?? FindMethod(type, name, 1);
            s_MethodCache[key] = m;
            return m;
        }

        static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameterCount && !m.ContainsGenericParameters) return m;
            }
            return null;
        }

        static object Call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            try
            {
                if (args != null)
                {
                    ParameterInfo[] ps = method.GetParameters();
                    for (int i = 0; i < ps.Length && i < args.Length; i++)
                        if (args[i] == null && ps[i].ParameterType.IsValueType) args[i] = Activator.CreateInstance(ps[i].ParameterType);
                }
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return null;
        }
    }
}
