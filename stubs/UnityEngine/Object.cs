// Stand-in for the Unity engine: Object, the base of every engine object. Destroyed objects compare equal
// to null and convert to false, as in Unity; Instantiate copies a GameObject with its children and components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextInstanceID;

        string m_Name = string.Empty;
        int m_InstanceID = --s_NextInstanceID;
        internal bool m_Destroyed;

        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null) return c.gameObject != null ? c.gameObject.m_NameOfObject : string.Empty;
                return m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null) { if (c.gameObject != null) c.gameObject.m_NameOfObject = value; return; }
                m_Name = value;
            }
        }

        internal string m_NameOfObject { get { return m_Name; } set { m_Name = value ?? string.Empty; } }

        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity, true);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original, null, true, position, rotation, true);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original, parent, true, position, rotation, true);
        }
        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity, instantiateInWorldSpace);
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        // ---- Destroy ----

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored here, and the object is destroyed either way. Unity
        /// refuses to destroy an asset through DestroyImmediate unless this argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            // Only a root object is kept; a child goes with its root, as in Unity.
            go.m_DontDestroyOnLoad = true;
        }

        // ---- Find ----

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in Engine.FindSceneObjects(type, false)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Engine.FindSceneObjects(type, false).ToArray(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<Object> found = Engine.FindSceneObjects(typeof(T), false);
            T[] result = new T[found.Count];
            for (int i = 0; i < found.Count; i++) result[i] = (T)found[i];
            return result;
        }

        /// <summary>
        /// The copy is memberwise, so its list, array and class fields share their instances with
        /// the original. Unity copies an asset's serialized fields, which gives the copy its own
        /// lists and arrays.
        /// </summary>
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = --s_NextInstanceID;
            copy.m_Name = m_Name + "(Clone)";
            return copy;
        }
    }

    // Copies objects for Instantiate: a GameObject with its children and components; fields are copied the way
    // Unity's serializer does (public or [SerializeField], not [NonSerialized]), with references into the copied
    // hierarchy pointed at their copies; arrays and lists are copied, other references shared.
    static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation, bool worldStays)
        {
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcGo == null && srcComp == null)
            {
                return original.CloneAsset();
            }
            if (srcComp != null) srcGo = srcComp.gameObject;

            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyHierarchy(srcGo, map);
            copy.m_NameOfObject = srcGo.m_NameOfObject + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            }

            Transform t = copy.transform;
            if (setPose)
            {
                t.SetParent(parent, false);
                t.position = position;
                t.rotation = rotation;
            }
            else if (parent != null)
            {
                if (worldStays)
                {
                    Vector3 p = srcGo.transform.position;
                    Quaternion r = srcGo.transform.rotation;
                    t.SetParent(parent, false);
                    t.position = p;
                    t.rotation = r;
                }
                else
                {
                    t.SetParent(parent, false);
                }
            }
            Engine.Register(copy);
            Engine.Awaken(copy);
            if (srcComp != null) return map[srcComp];
            return copy;
        }

        static GameObject CopyHierarchy(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = GameObject.CreateBare(src.m_NameOfObject);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.AttachBare(nc);
                Behaviour sb = c as Behaviour;
                if (sb != null) ((Behaviour)nc).m_Enabled = sb.m_Enabled;
                map[c] = nc;
            }
            for (int i = 0; i < st.m_Children.Count; i++)
            {
                GameObject child = CopyHierarchy(st.m_Children[i].gameObject, map);
                child.transform.AttachTo(dt);
            }
            return dst;
        }

        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> list;
            if (s_Fields.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    // An auto-property's backing field passes the test below and is copied even
                    // without SerializeField. Unity's serializer leaves such a field out unless
                    // the field itself is marked.
                    bool backing = f.Name.EndsWith("k__BackingField", StringComparison.Ordinal);
                    if (!f.IsPublic && !backing && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            s_Fields[type] = list;
            return list;
        }

        static readonly object Skip = new object();

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            CopyFields(from, to, map, 0);
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                object v = CopyValue(f.GetValue(from), map, depth);
                if (v != Skip) f.SetValue(to, v);
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            Object uo = v as Object;
            if (uo != null)
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : uo;
            }
            Type type = v.GetType();
            // A struct is kept as it is, so an Object reference inside a serializable struct still
            // points into the source hierarchy. Unity copies such a struct field by field and
            // points that reference at the copy.
            if (type.IsPrimitive || type.IsEnum || v is string || type.IsValueType) return v;
            if (depth > 7) return Skip;
            Array arr = v as Array;
            if (arr != null)
            {
                Array na = (Array)arr.Clone();
                if (arr.Rank == 1 && !type.GetElementType().IsValueType)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        object e = CopyValue(arr.GetValue(i), map, depth + 1);
                        na.SetValue(e == Skip ? null : e, i);
                    }
                }
                return na;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)v;
                IList nl = (IList)Activator.CreateInstance(type);
                foreach (object e in src)
                {
                    object c = CopyValue(e, map, depth + 1);
                    nl.Add(c == Skip ? null : c);
                }
                return nl;
            }
            if (type.IsSerializable && !typeof(IEnumerable).IsAssignableFrom(type) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object n = Activator.CreateInstance(type, true);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return Skip;
        }
    }
}
