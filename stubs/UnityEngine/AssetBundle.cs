// Stand-in for the Unity engine: AssetBundle.
//
// The AssetBundle format of this stand-in (agreed with the game-server stand-in, which writes it): a ZIP
// archive (System.IO.Compression.ZipArchive) whose entries are the assets, each entry named by the asset's
// name. Lookup is case-insensitive and matches the entry's full name, or its name with or without folder
// path and extension. An entry loads as a TextAsset (text = UTF-8 of the bytes, bytes = the raw bytes) when
// asked for as TextAsset or Object; asked for as another type it loads as a blank placeholder of that type
// named after the entry. A name with no entry loads as null.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, byte[]>> m_Entries = new List<KeyValuePair<string, byte[]>>();
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        AssetBundle() { }

        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = LoadFromMemory(File.ReadAllBytes(path));
            if (bundle != null) bundle.name = Path.GetFileName(path);
            return bundle;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null) return null;
            var bundle = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/")) continue;
                        var ms = new MemoryStream();
                        using (Stream s = entry.Open()) s.CopyTo(ms);
                        bundle.m_Entries.Add(new KeyValuePair<string, byte[]>(entry.FullName.Replace('\\', '/'), ms.ToArray()));
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("The AssetBundle can't be loaded because it is not a valid AssetBundle.");
                return null;
            }
            return bundle;
        }

        static bool Matches(string entryName, string name)
        {
            name = name.Replace('\\', '/');
            string file = Path.GetFileName(entryName);
            return string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(StripExtension(entryName), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(file, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase);
        }

        static string StripExtension(string path)
        {
            string ext = Path.GetExtension(path);
            return ext.Length > 0 ? path.Substring(0, path.Length - ext.Length) : path;
        }

        int Find(string name)
        {
            if (name == null) return -1;
            for (int i = 0; i < m_Entries.Count; i++) if (Matches(m_Entries[i].Key, name)) return i;
            return -1;
        }

        Object LoadEntry(int index, Type type)
        {
            string entryName = m_Entries[index].Key;
            string key = entryName + "|" + type.FullName;
            Object o;
            if (m_Loaded.TryGetValue(key, out o) && o != null) return o;
            string assetName = Path.GetFileNameWithoutExtension(entryName);
            if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(m_Entries[index].Value) { name = assetName };
            else o = Resources.Placeholder(assetName, type);
            if (o != null) m_Loaded[key] = o;
            return o;
        }

        public Object mainAsset { get { return m_Entries.Count > 0 ? LoadEntry(0, typeof(Object)) : null; } }

        public bool Contains(string name) { return Find(name) >= 0; }

        public string[] GetAllAssetNames()
        {
            var names = new string[m_Entries.Count];
            for (int i = 0; i < names.Length; i++) names[i] = m_Entries[i].Key.ToLowerInvariant();
            return names;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            int i = Find(name);
            return i < 0 ? null : LoadEntry(i, type);
        }
        public Object Load(string name) { return LoadAsset(name, typeof(Object)); }
        public Object Load(string name, Type type) { return LoadAsset(name, type); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var request = new AssetBundleRequest();
            request.m_Asset = LoadAsset(name, type);
            request.m_IsDone = true;
            return request;
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object
        {
            Object[] all = LoadAllAssets(typeof(T));
            var result = new T[all.Length];
            for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
            return result;
        }
        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            for (int i = 0; i < m_Entries.Count; i++)
            {
                Object o = LoadEntry(i, type);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }
        public Object[] LoadAll() { return LoadAllAssets(typeof(Object)); }
        public Object[] LoadAll(Type type) { return LoadAllAssets(type); }

        // Unload(true) also destroys the assets loaded from the bundle; Unload(false) leaves them usable.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) Engine.DestroyNow(o);
            m_Loaded.Clear();
            m_Entries.Clear();
            m_Destroyed = true;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }
}
