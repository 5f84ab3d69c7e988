// Stand-in for the Unity engine: WWW and WWWForm doing real HTTP. A request runs on a background thread
// (HttpWebRequest); isDone turns true when the reply is read, and a coroutine yielding the WWW resumes then.
// file:// URLs read the file. LoadFromCacheOrDownload keeps what it downloads under Engine.DataPath/cache/www
// by URL and version and reads it from there the next time.
// Frames and the network share one clock: a frame that starts while requests are open lasts dt in real time
// (Engine.RunFrame waits up to dt for them), as on a device, so a reply takes as many frames as it takes time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class WWW
    {
        readonly string m_Url;
        volatile bool m_IsDone;
        volatile float m_Progress;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        AssetBundle m_AssetBundle;
        static readonly object s_Lock = new object();
        static int s_Open;  // requests not done yet

        public WWW(string url) : this(url, null, (Dictionary<string, string>)null) { }
        public WWW(string url, WWWForm form) : this(url, form != null ? form.data : null, form != null ? form.headers : null) { }
        WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            Start(postData, headers, null);
        }

        WWW(string url, string cacheFile)
        {
            m_Url = url;
            Start(null, null, cacheFile);
        }

        void Start(byte[] postData, Dictionary<string, string> headers, string cacheFile)
        {
            if (cacheFile != null && File.Exists(cacheFile))
            {
                m_Bytes = File.ReadAllBytes(cacheFile);
                m_Progress = 1f;
                m_IsDone = true;
                return;
            }
            lock (s_Lock) s_Open++;
            var thread = new Thread(() => Run(postData, headers, cacheFile));
            thread.IsBackground = true;
            thread.Start();
        }

        void Run(byte[] postData, Dictionary<string, string> headers, string cacheFile)
        {
            try
            {
                if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = new Uri(m_Url).LocalPath;
                    if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                    else m_Error = "Couldn't open file " + path;
                    return;
                }
                var request = (HttpWebRequest)WebRequest.Create(m_Url);
                request.Timeout = 60000;
                request.ReadWriteTimeout = 60000;
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) request.ContentType = h.Value;
                        else if (string.Equals(h.Key, "User-Agent", StringComparison.OrdinalIgnoreCase)) request.UserAgent = h.Value;
                        else request.Headers[h.Key] = h.Value;
                    }
                }
                if (postData != null)
                {
                    request.Method = "POST";
                    if (request.ContentType == null) request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = postData.Length;
                    using (Stream s = request.GetRequestStream()) s.Write(postData, 0, postData.Length);
                }
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException e)
                {
                    response = e.Response as HttpWebResponse;
                    if (response == null) throw;
                }
                using (response)
                {
                    long length = response.ContentLength;
                    var ms = new MemoryStream();
                    using (Stream rs = response.GetResponseStream())
                    {
                        byte[] buffer = new byte[16384];
                        int n;
                        while ((n = rs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            ms.Write(buffer, 0, n);
                            if (length > 0) m_Progress = Math.Min(0.99f, (float)ms.Length / length);
                        }
                    }
                    m_Bytes = ms.ToArray();
                    int code = (int)response.StatusCode;
                    if (code >= 400) m_Error = code + " " + response.StatusDescription;
                    else if (cacheFile != null)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
                        File.WriteAllBytes(cacheFile, m_Bytes);
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            finally
            {
                m_Progress = 1f;
                m_IsDone = true;
                lock (s_Lock) { s_Open--; Monitor.PulseAll(s_Lock); }
            }
        }

        // Waits until no request is open or the frame's time (seconds) has passed.
        internal static void WaitOpen(float seconds)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            lock (s_Lock)
            {
                while (s_Open > 0)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) break;
                    Monitor.Wait(s_Lock, left);
                }
            }
        }

        public bool isDone { get { return m_IsDone; } }
        public float progress { get { return m_Progress; } }
        public string error { get { return m_IsDone ? m_Error : null; } }
        public byte[] bytes { get { return m_IsDone ? m_Bytes : new byte[0]; } }
        public string text
        {
            get
            {
                if (!m_IsDone) return string.Empty;
                using (var reader = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true)) return reader.ReadToEnd();
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (!m_IsDone || m_Error != null) return null;
                if (m_AssetBundle == null) m_AssetBundle = AssetBundle.LoadFromMemory(m_Bytes);
                return m_AssetBundle;
            }
        }

        // The stand-in decodes no image: the texture is blank and holds the downloaded bytes.
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.name = Path.GetFileNameWithoutExtension(m_Url ?? string.Empty);
                if (m_IsDone && m_Error == null) t.LoadImage(m_Bytes);
                return t;
            }
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            var sb = new StringBuilder();
            foreach (char c in url) sb.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_');
            string file = Path.Combine(Path.Combine(Application.temporaryCachePath, "www"), sb + "_" + version);
            return new WWW(url, file);
        }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.') sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(((int)b).ToString("x2"));
            }
            return sb.ToString();
        }

        public static string UnEscapeURL(string s)
        {
            Encoding e = Encoding.UTF8;
            if (s == null) return null;
            var bytes = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '+') bytes.Add((byte)' ');
                else if (c == '%' && i + 2 < s.Length && IsHex(s[i + 1]) && IsHex(s[i + 2]))
                {
                    bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else bytes.AddRange(e.GetBytes(c.ToString()));
            }
            return e.GetString(bytes.ToArray());
        }

        static bool IsHex(char c) { return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'); }
    }

    // Form fields for a POST, sent url-encoded (application/x-www-form-urlencoded).
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public Dictionary<string, string> headers
        {
            get
            {
                var h = new Dictionary<string, string>();
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
                }
                return Encoding.ASCII.GetBytes(sb.ToString());
            }
        }
    }
}
