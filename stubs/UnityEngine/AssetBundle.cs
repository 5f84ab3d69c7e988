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

        internal static AssetBundle LoadFromMemory(byte[] binary)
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
            string ext = Path.GetExtension(entryName);
            return string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(entryName.Substring(0, entryName.Length - ext.Length), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(file, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase);
        }

        public Object LoadAsset(string name, Type type)
        {
            if (name == null) return null;
            foreach (KeyValuePair<string, byte[]> entry in m_Entries)
            {
                if (!Matches(entry.Key, name)) continue;
                string key = entry.Key + "|" + type.FullName;
                Object o;
                if (m_Loaded.TryGetValue(key, out o) && o != null) return o;
                string assetName = Path.GetFileNameWithoutExtension(entry.Key);
                if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(entry.Value) { name = assetName };
                else o = Resources.Placeholder(assetName, type);
                if (o != null) m_Loaded[key] = o;
                return o;
            }
            return null;
        }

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
}
