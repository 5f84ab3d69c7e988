// Stand-in for the Unity engine: Resources, loading from the Resources folder shipped with the game
// (Engine.ResourcesRoot). Text files (.txt, .json, .csv, .bytes, .xml, ...) load as TextAsset. An asset
// that is not there loads as a blank placeholder of the type asked for (a GameObject prefab when no type
// is given), except a TextAsset, which loads as null; the same path and type give back the same object.
// Such a blank prefab stands for the missing one: asked for a component (GetComponent), it gets a blank one
// of that type (so a missing atlas is a blank UIAtlas, see UIAtlas for its placeholder sprites); it draws nothing.
//
// Prefabs of this stand-in: a file NAME.prefab in the Resources folder describes the prefab NAME, one
// object a line:
//     PATH: Type, Type{member=value; member=value}, ...
// PATH is "." for the prefab's root or the path of a child below it ("Body/Wheel"; objects on the way are
// made when missing), then the components added to that object, named as in the code (found in the loaded
// assemblies and the assemblies they reference that lie beside them). Braces after a type set members of
// the component just added: a field (public or not) or a property with a setter, found by name. The names
// GameObject and Transform stand for the object itself and its transform, which are not added again
// ("Transform{localPosition=(0, 0, -10)}", "GameObject{layer=NGUI; tag=MainCamera}").
// Values: numbers and true/false as in C# (invariant culture); enum members by name ("TopLeft"; several
// joined by | for flags); Vector2/3/4, Quaternion, Color and Rect as their numbers in brackets, in the order
// of their constructor ("(1, 0.5, 0, 1)"); strings as they stand, or in double quotes to keep spaces, commas,
// semicolons or braces; arrays and lists as their items in square brackets ("[5, 5, 5]"); an object of the
// prefab (a GameObject, or a component found on it by the member's type) as its PATH, "." for the root, or
// null; an asset of another type (a material) as its path in the Resources folder (missing art: a blank one); an object of a serializable class as its members in braces ("{KIND=SUNNY; FOG=true}"). Layers are written by name: GameObject.layer takes one layer name (its number by
// LayerMask.NameToLayer), and a LayerMask, or an int member given a name rather than a number (a camera's
// cullingMask), takes layer names joined by | for the mask of those layers ("NGUI|Lock"). As in Unity, only
// what a prefab keeps survives Instantiate: public fields, [SerializeField] fields and auto-properties.
// Lines starting with # are comments. Loaded as GameObject (or Object, or a component type), it gives that
// tree of objects, outside the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] s_TextExtensions = { ".txt", ".json", ".csv", ".bytes", ".xml", ".html", ".htm", ".yaml", ".fnt", ".tsv" };
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static string s_Root;
        static bool s_RootSearched;

        internal static string Root
        {
            get
            {
                if (s_Root == null && !s_RootSearched)
                {
                    s_RootSearched = true;
                    s_Root = FindRoot();
                }
                return s_Root;
            }
            set
            {
                s_Root = value;
                s_RootSearched = true;
                s_Cache.Clear();
            }
        }

        static string FindRoot()
        {
            var starts = new List<string>();
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                if (asm.GetName().Name == "AnimationOrTween" && !string.IsNullOrEmpty(asm.Location)) starts.Add(Path.GetDirectoryName(asm.Location));
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry != null && !string.IsNullOrEmpty(entry.Location)) starts.Add(Path.GetDirectoryName(entry.Location));
            starts.Add(AppDomain.CurrentDomain.BaseDirectory);
            foreach (string dir in starts)
            {
                string next = Path.Combine(dir, "Resources");
                if (Directory.Exists(next)) return next;
            }
            starts.Insert(0, Directory.GetCurrentDirectory());
            foreach (string start in starts)
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string candidate = Path.Combine(Path.Combine(d.FullName, "AnimationOrTween"), "Resources");
                    if (Directory.Exists(candidate)) return candidate;
                }
            }
            return null;
        }

        internal static bool IsTextFile(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            return Array.IndexOf(s_TextExtensions, ext) >= 0;
        }

        // Files in the Resources folder whose path without extension is the asked path (case-insensitive).
        static List<string> FindFiles(string path)
        {
            var found = new List<string>();
            string root = Root;
            if (root == null || string.IsNullOrEmpty(path)) return found;
            path = path.Replace('\\', '/').Trim('/');
            string dirPart = Path.GetDirectoryName(path) ?? string.Empty;
            string baseName = Path.GetFileName(path);
            string dir = FindDirectory(root, dirPart);
            if (dir == null) return found;
            foreach (string file in Directory.GetFiles(dir))
            {
                if (file.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(Path.GetFileNameWithoutExtension(file), baseName, StringComparison.OrdinalIgnoreCase)) found.Add(file);
            }
            return found;
        }

        static string FindDirectory(string root, string relative)
        {
            string dir = root;
            foreach (string part in relative.Replace('\\', '/').Split('/'))
            {
                if (part.Length == 0) continue;
                string exact = Path.Combine(dir, part);
                if (Directory.Exists(exact)) { dir = exact; continue; }
                string match = null;
                foreach (string sub in Directory.GetDirectories(dir))
                    if (string.Equals(Path.GetFileName(sub), part, StringComparison.OrdinalIgnoreCase)) { match = sub; break; }
                if (match == null) return null;
                dir = match;
            }
            return dir;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = path.Replace('\\', '/').Trim('/').ToLowerInvariant() + "|" + systemTypeInstance.FullName;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached != null) return cached;
            Object asset = null;
            string name = Path.GetFileName(path.TrimEnd('/'));
            foreach (string file in FindFiles(path))
            {
                if (IsTextFile(file) && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
                {
                    asset = new TextAsset(File.ReadAllBytes(file)) { name = name };
                    break;
                }
            }
            if (asset == null && IsPrefabType(systemTypeInstance))
            {
                foreach (string file in FindFiles(path))
                {
                    if (!file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase)) continue;
                    GameObject prefab = LoadPrefab(file, name);
                    asset = typeof(Component).IsAssignableFrom(systemTypeInstance) ? prefab.GetComponent(systemTypeInstance) : prefab;
                    break;
                }
            }
            if (asset == null && systemTypeInstance != typeof(TextAsset)) asset = Placeholder(name, systemTypeInstance);
            if (asset != null) s_Cache[key] = asset;
            return asset;
        }

        static bool IsPrefabType(Type type)
        {
            return type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
        }

        static GameObject LoadPrefab(string file, string name)
        {
            GameObject root = GameObject.CreateAsset(name);
            var settings = new List<KeyValuePair<object, string>>();
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                string objPath = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                Transform t = root.transform;
                if (objPath != "." && objPath.Length > 0)
                {
                    foreach (string part in objPath.Split('/'))
                    {
                        Transform next = t.Find(part);
                        if (next == null)
                        {
                            next = GameObject.CreateBare(part).transform;
                            next.AttachTo(t);
                        }
                        t = next;
                    }
                }
                if (colon < 0) continue;
                foreach (string item in SplitTop(line.Substring(colon + 1), ','))
                {
                    string n = item.Trim();
                    if (n.Length == 0) continue;
                    string members = null;
                    int brace = n.IndexOf('{');
                    if (brace >= 0)
                    {
                        members = n.Substring(brace + 1, n.LastIndexOf('}') > brace ? n.LastIndexOf('}') - brace - 1 : n.Length - brace - 1);
                        n = n.Substring(0, brace).Trim();
                    }
                    object target;
                    if (n == "GameObject") target = t.gameObject;
                    else if (n == "Transform") target = t;
                    else
                    {
                        Type type = FindComponentType(n);
                        if (type == null) { Debug.LogError("Prefab " + name + ": no component type " + n); continue; }
                        target = t.gameObject.AddComponent(type);
                    }
                    if (members != null) settings.Add(new KeyValuePair<object, string>(target, members));
                }
            }
            foreach (KeyValuePair<object, string> setting in settings) SetMembers(root.transform, setting.Key, setting.Value, name);
            return root;
        }

        // Splits at the separators that stand outside brackets, braces and double quotes.
        static List<string> SplitTop(string text, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '{' || c == '(' || c == '[') depth++;
                else if (c == '}' || c == ')' || c == ']') depth--;
                else if (c == separator && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        static void SetMembers(Transform root, object target, string members, string prefab)
        {
            foreach (string assignment in SplitTop(members, ';'))
            {
                if (assignment.Trim().Length == 0) continue;
                int eq = assignment.IndexOf('=');
                string member = (eq < 0 ? assignment : assignment.Substring(0, eq)).Trim();
                string text = eq < 0 ? string.Empty : assignment.Substring(eq + 1).Trim();
                try
                {
                    if (!SetMember(root, target, member, text))
                        Debug.LogError("Prefab " + prefab + ": " + target.GetType().Name + " has no member " + member + " to set");
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is TargetInvocationException)
                {
                    Debug.LogError("Prefab " + prefab + ": " + target.GetType().Name + "." + member + " can't take " + text + " (" + e.Message + ")");
                }
            }
        }

        static bool SetMember(Transform root, object target, string member, string text)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, flags);
                if (f != null && !f.IsInitOnly)
                {
                    f.SetValue(target, ParseValue(root, f.FieldType, text, target is GameObject && member == "layer"));
                    return true;
                }
                PropertyInfo p = t.GetProperty(member, flags);
                if (p != null && p.GetSetMethod(true) != null && p.GetIndexParameters().Length == 0)
                {
                    p.SetValue(target, ParseValue(root, p.PropertyType, text, false), null);
                    return true;
                }
            }
            return false;
        }

        static object ParseValue(Transform root, Type type, string text, bool layer)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            Type element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element != null && text.StartsWith("[") && text.EndsWith("]"))
            {
                List<string> items = SplitTop(text.Substring(1, text.Length - 2), ',');
                if (items.Count == 1 && items[0].Trim().Length == 0) items.Clear();
                IList list = type.IsArray ? (IList)Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++)
                {
                    object v = ParseValue(root, element, items[i].Trim(), false);
                    if (type.IsArray) list[i] = v;
                    else list.Add(v);
                }
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (text == "null") return null;
                // An asset (a material, a texture) by its path in the Resources folder, as a prefab refers to one.
                if (!IsPrefabType(type)) return Load(text, type);
                Transform t = text == "." ? root : root.Find(text);
                if (t == null) throw new FormatException("no object " + text + " in the prefab");
                if (type.IsAssignableFrom(typeof(GameObject))) return t.gameObject;
                Component c = t.GetComponent(type);
                if (c == null) throw new FormatException("no " + type.Name + " on " + text);
                return c;
            }
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"') text = text.Substring(1, text.Length - 2);
            if (type == typeof(string)) return text;
            if (type == typeof(bool)) return bool.Parse(text);
            if (type.IsEnum) return Enum.Parse(type, text.Replace('|', ','), false);
            if (type == typeof(LayerMask) || (type == typeof(int) && !IsNumber(text)))
            {
                int mask = 0;
                if (IsNumber(text)) mask = int.Parse(text, inv);
                else if (layer) mask = LayerMask.NameToLayer(text);
                else foreach (string layerName in text.Split('|')) mask |= 1 << LayerMask.NameToLayer(layerName.Trim());
                return type == typeof(LayerMask) ? (object)(LayerMask)mask : mask;
            }
            if (type.IsPrimitive) return Convert.ChangeType(text, type, inv);
            if (type.IsSerializable && text.StartsWith("{") && text.EndsWith("}"))
            {
                object value = Activator.CreateInstance(type, true);
                SetMembers(root, value, text.Substring(1, text.Length - 2), "value " + type.Name);
                return value;
            }
            if (type.IsValueType && text.StartsWith("(") && text.EndsWith(")"))
            {
                string[] parts = text.Substring(1, text.Length - 2).Split(',');
                object[] args = new object[parts.Length];
                Type[] argTypes = new Type[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    args[i] = float.Parse(parts[i].Trim(), inv);
                    argTypes[i] = typeof(float);
                }
                ConstructorInfo ctor = type.GetConstructor(argTypes);
                if (ctor == null) throw new FormatException("no constructor of " + parts.Length + " numbers");
                return ctor.Invoke(args);
            }
            throw new FormatException("not a value of " + type.Name);
        }

        static bool IsNumber(string text)
        {
            double d;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        // The component type of that name (full or short) in the loaded assemblies; when none has it, the
        // assemblies they reference that lie in their folder (the game's NGUI.dll before its first use) are
        // loaded and searched too.
        static readonly Dictionary<string, Type> s_ComponentTypes = new Dictionary<string, Type>();

        static Type FindComponentType(string name)
        {
            Type found;
            if (s_ComponentTypes.TryGetValue(name, out found)) return found;
            var searched = new HashSet<Assembly>();
            while (true)
            {
                Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
                found = FindComponentType(name, loaded, searched);
                if (found != null) return s_ComponentTypes[name] = found;
                bool more = false;
                foreach (Assembly asm in loaded)
                {
                    if (asm.IsDynamic || string.IsNullOrEmpty(asm.Location)) continue;
                    foreach (AssemblyName reference in asm.GetReferencedAssemblies())
                    {
                        if (IsLoaded(reference.Name)) continue;
                        string path = Path.Combine(Path.GetDirectoryName(asm.Location), reference.Name + ".dll");
                        if (!File.Exists(path)) continue;
                        try { Assembly.LoadFrom(path); more = true; }
                        catch (Exception e) when (e is IOException || e is BadImageFormatException) { }
                    }
                }
                if (!more) return null;
            }
        }

        static bool IsLoaded(string assemblyName)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                if (asm.GetName().Name == assemblyName) return true;
            return false;
        }

        static Type FindComponentType(string name, Assembly[] assemblies, HashSet<Assembly> searched)
        {
            Type found = null;
            foreach (Assembly asm in assemblies)
            {
                if (!searched.Add(asm)) continue;
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract) continue;
                    if (t.FullName == name) return t;
                    if (t.Name == name && found == null) found = t;
                }
            }
            return found;
        }

        // A blank asset of the asked type: a prefab (asset GameObject) for GameObject, Object or a component type.
        internal static Object Placeholder(string name, Type type)
        {
            if (IsPrefabType(type))
            {
                GameObject go = GameObject.CreateAsset(name);
                go.m_IsPlaceholder = true;
                if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                    return go.AddComponent(type);
                return go;
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            Object asset = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var list = new List<Object>();
            string root = Root;
            if (root == null) return list.ToArray();
            string dir = FindDirectory(root, path ?? string.Empty);
            if (dir == null)
            {
                Object one = null;
                if (FindFiles(path).Count > 0) one = Load(path, systemTypeInstance);
                if (one != null) list.Add(one);
                return list.ToArray();
            }
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                if (file.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                string rel = file.Substring(root.Length).Replace('\\', '/').Trim('/');
                rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                if (!seen.Add(rel)) continue;
                bool text = IsTextFile(file);
                if (text != systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) continue;
                Object o = Load(rel, systemTypeInstance);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes ?? new byte[0]; }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
        public string text
        {
            get
            {
                using (var reader = new StreamReader(new MemoryStream(m_Bytes), System.Text.Encoding.UTF8, true))
                    return reader.ReadToEnd();
            }
        }
        public override string ToString() { return text; }
    }
}
