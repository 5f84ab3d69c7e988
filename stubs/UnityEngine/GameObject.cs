// Stand-in for the Unity engine: GameObject, a named holder of components with an active flag,
// placed in the transform hierarchy. The scene's objects are tracked by Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        // An asset (a prefab loaded from Resources or an AssetBundle) lies outside the scene: it is not found,
        // updated or awoken; Instantiate makes scene objects from it.
        internal bool m_IsAsset;
        // A blank placeholder for a prefab that is not shipped (missing art, see Resources): it stands for the
        // prefab the code expects, so asked for a component it has none of, it gets a blank one of that type.
        internal bool m_IsPlaceholder;
        internal bool m_Registered;

        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            m_NameOfObject = name;
            AttachBare(new Transform());
            Engine.Register(this);
            if (components != null) foreach (Type t in components) AddComponent(t);
        }

        GameObject(bool bare, string name)
        {
            m_NameOfObject = name;
            AttachBare(new Transform());
        }

        internal static GameObject CreateBare(string name) { return new GameObject(true, name); }

        internal static GameObject CreateAsset(string name)
        {
            GameObject go = new GameObject(true, name);
            go.m_IsAsset = true;
            return go;
        }

        internal void AttachBare(Component c)
        {
            c.m_GameObject = this;
            if (c is Transform && m_Transform == null) m_Transform = (Transform)c;
            m_Components.Add(c);
        }

        internal bool IsAssetTree { get { return transform.root.gameObject.m_IsAsset; } }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                // A destroyed object reads as inactive here, whereas in Unity touching a destroyed
                // GameObject throws MissingReferenceException.
                if (m_Destroyed || !m_ActiveSelf || IsAssetTree) return false;
                Transform p = m_Transform.m_Parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after) Engine.ActivationChanged(this, after);
        }

        // ---- components ----

        public Component AddComponent(Type componentType)
        {
            // Asking for a Transform hands back the existing one; Unity instead logs an error and
            // returns null, as a GameObject holds only one Transform.
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_Transform;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachBare(c);
            foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                // Only the first type named in a RequireComponent attribute is added, while Unity
                // also adds the second and third types it may name.
                Type t = ((RequireComponent)a).m_Type0;
                if (t != null && GetComponent(t) == null) AddComponent(t);
            }
            Engine.ComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            if (m_IsPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) list.Add((T)(object)c);
            return list.ToArray();
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !IsAssetTree) return null;
            if (includeInactive || m_ActiveSelf)
            {
                Component c = GetComponent(type);
                if (c != null) return c;
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                if (!includeInactive && !child.gameObject.m_ActiveSelf) continue;
                Component c = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            T[] result = new T[list.Count];
            for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
            return result;
        }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            var list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            result.Clear();
            foreach (Component c in list) result.Add((T)(object)c);
        }

        internal void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !m_ActiveSelf) return;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in m_Transform.m_Children)
                child.gameObject.CollectInChildren(type, includeInactive, list);
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        // ---- messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Engine.SendMessageTo(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = Broadcast(methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        bool Broadcast(string methodName, object parameter)
        {
            if (!activeInHierarchy) return false;
            bool received = Engine.SendMessageTo(this, methodName, parameter);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                received |= child.gameObject.Broadcast(methodName, parameter);
            return received;
        }

        // ---- find ----

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            string first = name, rest = null;
            bool rooted = name.StartsWith("/");
            if (rooted) first = name.Substring(1);
            int slash = first.IndexOf('/');
            if (slash >= 0) { rest = first.Substring(slash + 1); first = first.Substring(0, slash); }
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (go.m_Destroyed || go.m_NameOfObject != first) continue;
                if ((rooted || rest != null) && go.m_Transform.m_Parent != null) continue;
                if (rest == null)
                {
                    if (go.activeInHierarchy) return go;
                    continue;
                }
                Transform t = go.m_Transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }
}
