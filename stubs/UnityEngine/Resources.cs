// Stands in for Unity's engine API: Resources (text assets from the Resources folder beside the program, blank art otherwise), TextAsset and AssetBundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];
        public TextAsset() { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_Bytes = bytes ?? new byte[0]; }

        public byte[] bytes => m_Bytes;
        public string text
        {
            get
            {
                using (var r = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true)) return r.ReadToEnd();
            }
        }
        public override string ToString() => text;
    }

    public sealed class Resources
    {
        static readonly string[] s_TextExtensions = { ".txt", ".json", ".csv", ".bytes", ".xml", ".html", ".htm", ".yaml", ".fnt" };
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        internal static void ResetState() => s_Cache.Clear();

        static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        static string FindFile(string path)
        {
            string basePath = Path.Combine(Folder, path.Replace('\\', '/'));
            foreach (var ext in s_TextExtensions) if (File.Exists(basePath + ext)) return basePath + ext;
            return null;
        }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + "|" + path;
            if (s_Cache.TryGetValue(key, out var cached) && Object.Alive(cached)) return cached;
            Object result = null;
            string leaf = path.Substring(path.LastIndexOf('/') + 1);
            // Only text files are looked up on disk; for GameObject and any other asset type, a
            // blank object named after the leaf comes back whether or not such an asset exists,
            // unlike Unity, which returns null when nothing is at the path.
            if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
            {
                string file = FindFile(path);
                if (file != null) result = new TextAsset(leaf, File.ReadAllBytes(file));
            }
            else if (systemTypeInstance == typeof(GameObject)) result = GameObject.CreateAsset(leaf);
            else if (typeof(Object).IsAssignableFrom(systemTypeInstance) && !typeof(Component).IsAssignableFrom(systemTypeInstance))
                result = Blank(systemTypeInstance, leaf);
            if (!(result is null)) s_Cache[key] = result;
            return result;
        }

        // A blank asset of that type named as asked (sprites, clips, materials, ...); null for types that are not assets.
        internal static Object Blank(Type type, string name)
        {
            if (type == typeof(Object)) type = typeof(TextAsset);
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject)) return null;
            Object o = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Placeholders.NewInstance(type);
            o.name = name;
            return o;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var l = new List<T>();
            foreach (var o in LoadAll(path, typeof(T))) l.Add((T)o);
            return l.ToArray();
        }
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var l = new List<Object>();
            string dir = Path.Combine(Folder, path ?? "");
            // Only text files are listed; for any other type the result is empty, unlike Unity,
            // which returns the folder's assets of that type.
            if (!Directory.Exists(dir) || !(systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))) return l.ToArray();
            foreach (var f in Directory.GetFiles(dir))
                if (Array.IndexOf(s_TextExtensions, Path.GetExtension(f).ToLowerInvariant()) >= 0)
                    l.Add(new TextAsset(Path.GetFileNameWithoutExtension(f), File.ReadAllBytes(f)));
            return l.ToArray();
        }

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // The load runs at once and the request is already done on return, while Unity's
            // request finishes on a later frame.
            var r = new ResourceRequest { m_Asset = Load(path, type) };
            r.Complete();
            return r;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
        /// <summary>
        /// Does nothing, unlike Unity, which unloads the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets = new Object[0];
        public Object asset => m_Assets.Length > 0 ? m_Assets[0] : null;
        public Object[] allAssets => m_Assets;
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle => m_Bundle;
    }

    // A bundle read from a folder or a zip: each entry is a text asset (or, for images, a blank sprite/texture of its name).
    // Any other data is a bundle whose named assets are blank objects of the asked type.
    public class AssetBundle : Object
    {
        static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };
        // entry path -> bytes; null when the data was neither a folder nor a zip
        Dictionary<string, byte[]> m_Entries;
        bool m_Unloaded;

        AssetBundle() { }

        public static AssetBundle LoadFromFile(string path)
        {
            // A folder is also read as a bundle here, which Unity's LoadFromFile does not do.
            if (Directory.Exists(path))
            {
                var b = new AssetBundle { name = Path.GetFileName(path), m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase) };
                foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    b.m_Entries[Path.GetRelativePath(path, f).Replace('\\', '/')] = File.ReadAllBytes(f);
                return b;
            }
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var bundle = LoadFromMemory(File.ReadAllBytes(path));
            if (!(bundle is null)) bundle.name = Path.GetFileName(path);
            return bundle;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null || binary.Length == 0) { Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'."); return null; }
            var b = new AssetBundle { name = "Memory" };
            if (binary.Length >= 4 && binary[0] == 0x50 && binary[1] == 0x4B && binary[2] == 0x03 && binary[3] == 0x04)
            {
                try
                {
                    b.m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
                    using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                        foreach (var e in zip.Entries)
                        {
                            if (e.FullName.EndsWith("/")) continue;
                            using (var s = e.Open()) using (var ms = new MemoryStream()) { s.CopyTo(ms); b.m_Entries[e.FullName] = ms.ToArray(); }
                        }
                }
                catch (InvalidDataException) { b.m_Entries = null; }
            }
            // Data that is not a readable zip still gives a bundle, whose loads return blank
            // objects, unlike Unity, which returns null for data it cannot read.
            return b;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var r = new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path) };
            r.Complete();
            return r;
        }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            var r = new AssetBundleCreateRequest { m_Bundle = LoadFromMemory(binary) };
            r.Complete();
            return r;
        }

        static bool IsImage(string entry) => Array.IndexOf(s_ImageExtensions, Path.GetExtension(entry).ToLowerInvariant()) >= 0;
        static string AssetName(string entry) => Path.GetFileNameWithoutExtension(entry);

        string FindEntry(string name)
        {
            if (m_Entries == null || name == null) return null;
            foreach (var k in m_Entries.Keys)
                if (string.Equals(k, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(k), name, StringComparison.OrdinalIgnoreCase) || string.Equals(AssetName(k), name, StringComparison.OrdinalIgnoreCase))
                    return k;
            return null;
        }

        Object MakeAsset(string entry, Type type)
        {
            byte[] data = m_Entries[entry];
            bool image = IsImage(entry);
            if (type == typeof(Object)) type = image ? typeof(Sprite) : typeof(TextAsset);
            if (type == typeof(TextAsset)) return new TextAsset(AssetName(entry), data);
            if (type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Sprite))
            {
                var tex = new Texture2D(0, 0) { name = AssetName(entry) };
                tex.LoadImageHeader(data);
                if (type != typeof(Sprite)) return tex;
                var sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                sp.name = AssetName(entry);
                return sp;
            }
            if (type == typeof(GameObject)) return GameObject.CreateAsset(AssetName(entry));
            return Resources.Blank(type, AssetName(entry));
        }

        static bool Fits(string entry, Type type)
        {
            bool image = IsImage(entry);
            if (type == typeof(Object)) return true;
            if (type == typeof(Sprite) || type == typeof(Texture2D) || type == typeof(Texture)) return image;
            if (type == typeof(TextAsset)) return !image;
            return true;
        }

        public bool Contains(string name) => FindEntry(name) != null;
        /// <summary>
        /// Gives the entry paths as they were stored, while Unity gives lower-case asset paths.
        /// </summary>
        public string[] GetAllAssetNames() => m_Entries == null ? new string[0] : new List<string>(m_Entries.Keys).ToArray();
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public Object LoadAsset(string name, Type type)
        {
            if (m_Unloaded) return null;
            if (m_Entries == null) return type == typeof(GameObject) ? GameObject.CreateAsset(name) : Resources.Blank(type, name);
            string entry = FindEntry(name);
            return entry == null ? null : MakeAsset(entry, type);
        }
        public Object[] LoadAllAssets() => LoadAllAssets(typeof(Object));
        public T[] LoadAllAssets<T>() where T : Object
        {
            var all = LoadAllAssets(typeof(T));
            var r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }
        public Object[] LoadAllAssets(Type type)
        {
            var l = new List<Object>();
            if (m_Unloaded || m_Entries == null) return l.ToArray();
            foreach (var k in m_Entries.Keys) if (Fits(k, type)) { var a = MakeAsset(k, type); if (!(a is null)) l.Add(a); }
            return l.ToArray();
        }
        public AssetBundleRequest LoadAssetAsync(string name) => LoadAssetAsync(name, typeof(Object));
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object => LoadAssetAsync(name, typeof(T));
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var a = LoadAsset(name, type);
            var r = new AssetBundleRequest { m_Assets = a is null ? new Object[0] : new[] { a } };
            r.Complete();
            return r;
        }
        public AssetBundleRequest LoadAllAssetsAsync() => LoadAllAssetsAsync(typeof(Object));
        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object => LoadAllAssetsAsync(typeof(T));
        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            var r = new AssetBundleRequest { m_Assets = LoadAllAssets(type) };
            r.Complete();
            return r;
        }
        /// <summary>
        /// Only marks the bundle so that later loads return nothing; the argument is ignored, so
        /// objects already loaded stay, unlike Unity, where true destroys them.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_Unloaded = true; }
        /// <summary>
        /// Does nothing, unlike Unity, which unloads every loaded bundle.
        /// </summary>
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { }
    }
}
