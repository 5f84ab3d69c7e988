// Stand-in for the game server (not part of this project): a small HTTP server on 127.0.0.1 that
// speaks the client's own protocol. It hands out its keys in the PATCH_INFO3 bundles, serves the
// asset bundles and web pages (the news) of its data folder, decodes each request and answers it
// from the reply file of that message, encrypted the way MgrGVNet.DecryptReceiveData reads it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LitJson;

namespace GameServer
{
	/// <summary>One protocol request as the server decoded it.</summary>
	public class ReceivedRequest
	{
		public int Proto;
		public string ProtoName;
		public string Id;
		public string Param;
	}

	public class Server
	{
		public const int DEFAULT_PORT = 18080;

		// Patch kinds the client inflates (zlib) after download before it opens them as bundles.
		// A reply value "{NAME.FIELD}", or such an element of a list, stands for FIELD of the last request of message NAME;
		// "{NAME.FIELD|VALUE}" for VALUE (a JSON value) until such a request came; "{NAME/OTHER.FIELD|VALUE}" for VALUE
		// also when a request of message OTHER came after it.
		static readonly Regex SENT_FIELD = new Regex("^\\{([A-Z0-9_/]+)\\.([A-Z0-9_]+)(?:\\|(.+))?\\}$");
		static readonly Regex INFLATED_DIR = new Regex("^(DATA|IMAGEC|IMAGEL|SOUND)[0-9]{4}$");
		const string IV_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		const int IV_LENGTH = 32;
		const int IV_KEEP = 64;

		HttpListener m_listener;
		Thread m_thread;
		string m_dataDir;
		readonly object m_lock = new object();
		readonly RandomNumberGenerator m_rng = RandomNumberGenerator.Create();
		// IVs handed out as "next IV" after a reply's JSON, newest last; the client encrypts its next request with one.
		readonly List<string> m_issuedIV = new List<string>();
		readonly Dictionary<int, string> m_protoNames = new Dictionary<int, string>();
		// S_RECV_NAME_DATA of message NAME, the type GV5WebProtocol.JSONToData reads its reply into.
		readonly Dictionary<int, Type> m_replyTypes = new Dictionary<int, Type>();
		readonly List<ReceivedRequest> m_received = new List<ReceivedRequest>();

		/// <summary>Key the client encrypts requests with (text of PATCH_SYSTEM_INFO, its ENC_KEY).</summary>
		public string RequestKey { get; private set; }
		/// <summary>Key the replies are encrypted with (text of PATCH_SYSTEM_VERSION, its ENC_RCV_KEY).</summary>
		public string ReplyKey { get; private set; }
		/// <summary>Game assembly to read the E_PROTO names and E_PROTO_RESULT.SUCCESS from; optional.</summary>
		public string GameAssemblyPath { get; set; }
		/// <summary>File every log line is appended to; optional.</summary>
		public string LogFile { get; set; }
		/// <summary>PROTO_RESULT of a reply whose file sets none: E_PROTO_RESULT.SUCCESS (0, or read from the game assembly).</summary>
		public int SuccessResult { get; set; }
		public int Port { get; private set; }

		public Server()
		{
			SuccessResult = 0;
		}

		/// <summary>Requests received so far, in order.</summary>
		public List<ReceivedRequest> Received
		{
			get { lock (m_lock) { return new List<ReceivedRequest>(m_received); } }
		}

		public void Start(int port, string dataDir)
		{
			Port = port;
			m_dataDir = Path.GetFullPath(dataDir);
			RequestKey = NewToken();
			ReplyKey = NewToken();
			LoadGameNames();

			m_listener = new HttpListener();
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			m_listener.Start();
			m_thread = new Thread(Loop);
			m_thread.IsBackground = true;
			m_thread.Start();
			Log("listening on http://127.0.0.1:" + port + "/, data " + m_dataDir);
		}

		public void Stop()
		{
			if (m_listener == null) return;
			m_listener.Stop();
			m_listener.Close();
			m_thread.Join(5000);
			m_listener = null;
		}

		void Loop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = m_listener.GetContext();
				}
				catch (Exception)
				{
					return;		// stopped
				}
				try
				{
					Handle(ctx);
				}
				catch (Exception e)
				{
					Log("error: " + e);
					try { Answer(ctx, 500, Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
				}
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			HttpListenerRequest req = ctx.Request;
			string path = req.Url.AbsolutePath;
			if (req.HttpMethod == "POST")
			{
				HandleProtocol(ctx);
			}
			else if (path.StartsWith("/bundle/"))
			{
				HandleBundle(ctx, path.Substring("/bundle/".Length));
			}
			else if (File.Exists(PageFile(path)))
			{
				Log("GET " + path);
				Answer(ctx, 200, File.ReadAllBytes(PageFile(path)));
			}
			else
			{
				Log("GET " + path + " -> 404");
				Answer(ctx, 404, new byte[0]);
			}
		}

		/// <summary>A web page the game shows (the news at INFO_URL): a file of the data folder's web folder, index.html for a folder.</summary>
		string PageFile(string path)
		{
			string file = path.TrimStart('/') + (path.EndsWith("/") ? "index.html" : "");
			return Path.Combine(Path.Combine(m_dataDir, "web"), file.Replace('/', Path.DirectorySeparatorChar));
		}

		#region protocol
		void HandleProtocol(HttpListenerContext ctx)
		{
			Dictionary<string, string> form = ReadForm(ctx.Request);
			string strProto;
			int nProto;
			if (!form.TryGetValue("proto", out strProto) || !int.TryParse(strProto, out nProto))
			{
				Log("POST without proto -> 400");
				Answer(ctx, 400, Encoding.UTF8.GetBytes("no proto"));
				return;
			}
			string name = ProtoName(nProto);
			string id;
			form.TryGetValue("id", out id);
			string param = null;
			string strParam;
			if (form.TryGetValue("param", out strParam))
			{
				param = DecodeParam(strParam);
				if (param == null)
				{
					Log("POST proto=" + nProto + " " + name + " id=" + id + " param undecodable -> 400: " + strParam);
					Answer(ctx, 400, Encoding.UTF8.GetBytes("param undecodable"));
					return;
				}
			}
			lock (m_lock)
			{
				m_received.Add(new ReceivedRequest { Proto = nProto, ProtoName = name, Id = id, Param = param });
			}
			Log("POST proto=" + nProto + " " + name + " id=" + id + " param=" + param);

			string reply = ReplyJSON(nProto);
			Log("reply " + name + ": " + reply);
			Answer(ctx, 200, Encoding.UTF8.GetBytes(EncryptReply(reply)));
		}

		/// <summary>
		/// The reply file of the message (reply/NAME.json, else reply/NUMBER.json) with PROTO_RESULT
		/// set to success where the file sets none. With no file: every field of the message's
		/// S_RECV_NAME_DATA blank (see Blank), or `{}` when the game assembly has no such type.
		/// </summary>
		string ReplyJSON(int nProto)
		{
			string file = null;
			string name;
			if (m_protoNames.TryGetValue(nProto, out name) && File.Exists(ReplyPath(name)))
			{
				file = ReplyPath(name);
			}
			else if (File.Exists(ReplyPath(nProto.ToString())))
			{
				file = ReplyPath(nProto.ToString());
			}
			Type type;
			JsonData data;
			if (file != null) data = JsonMapper.ToObject(File.ReadAllText(file, Encoding.UTF8));
			else if (m_replyTypes.TryGetValue(nProto, out type)) data = Blank(type, 0);
			else data = JsonMapper.ToObject("{}");
			if (file == null && data.ContainsKey("PROTO_RESULT")) data["PROTO_RESULT"] = SuccessResult;
			foreach (string key in new List<string>(data.Keys))
			{
				data[key] = Echo(data[key]);
				if (data[key] != null && data[key].IsArray)
				{
					for (int i = 0; i < data[key].Count; i++) data[key][i] = Echo(data[key][i]);
				}
			}
			if (!data.ContainsKey("PROTO_RESULT"))
			{
				data["PROTO_RESULT"] = SuccessResult;
			}
			return data.ToJson();
		}

		/// <summary>
		/// Every public field of the type, as a reply the client reads into it: lists empty, numbers
		/// and flags 0/false, text empty, an object of the field's own type filled the same way.
		/// </summary>
		static JsonData Blank(Type type, int depth)
		{
			JsonData data = new JsonData();
			data.SetJsonType(JsonType.Object);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = field.FieldType;
				if (t == typeof(string)) data[field.Name] = string.Empty;
				else if (t == typeof(bool)) data[field.Name] = false;
				else if (t.IsPrimitive || t.IsEnum) data[field.Name] = 0;
				else if (t.IsArray || typeof(IList).IsAssignableFrom(t)) data[field.Name] = JsonMapper.ToObject("[]");
				else if (depth < 4) data[field.Name] = Blank(t, depth + 1);
			}
			return data;
		}

		/// <summary>The value, or the sent field it names as "{NAME.FIELD}" or "{NAME.FIELD|VALUE}" (also as an element of a list).</summary>
		JsonData Echo(JsonData value)
		{
			Match m = value != null && value.IsString ? SENT_FIELD.Match((string)value) : Match.Empty;
			return m.Success ? SentField(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Success ? JsonMapper.ToObject("[" + m.Groups[3].Value + "]")[0] : new JsonData(string.Empty)) : value;
		}

		/// <summary>
		/// The field of the last NAME request the client sent (what the player set, as a server keeps
		/// it), or the given value when none was sent yet or a request of a message named after it
		/// ("NAME/OTHER") came since.
		/// </summary>
		JsonData SentField(string name, string field, JsonData none)
		{
			string[] names = name.Split('/');
			List<ReceivedRequest> received = Received;
			for (int i = received.Count - 1; i >= 0; i--)
			{
				if (Array.IndexOf(names, received[i].ProtoName) > 0) return none;
				if (received[i].ProtoName != names[0] || received[i].Param == null) continue;
				JsonData param = JsonMapper.ToObject(received[i].Param);
				if (param.ContainsKey(field)) return param[field];
			}
			return none;
		}

		string ReplyPath(string name)
		{
			return Path.Combine(Path.Combine(m_dataDir, "reply"), name + ".json");
		}

		string ProtoName(int nProto)
		{
			string name;
			return m_protoNames.TryGetValue(nProto, out name) ? name : nProto.ToString();
		}

		/// <summary>
		/// param is Base64: of the JSON itself (the protos the client sends unencrypted, and any
		/// request sent before the client has an IV), or of the JSON encrypted with the request key
		/// and the last IV this server handed out.
		/// </summary>
		string DecodeParam(string strParam)
		{
			byte[] raw;
			try
			{
				raw = Convert.FromBase64String(strParam);
			}
			catch (FormatException)
			{
				return null;
			}
			string plain = Encoding.UTF8.GetString(raw);
			if (IsJSON(plain)) return plain;

			List<string> ivs;
			lock (m_lock) { ivs = new List<string>(m_issuedIV); }
			for (int i = ivs.Count - 1; i >= 0; i--)
			{
				string text = Decrypt(raw, RequestKey, ivs[i]);
				if (text != null && IsJSON(text)) return text;
			}
			return null;
		}

		static bool IsJSON(string text)
		{
			if (!text.StartsWith("{") && !text.StartsWith("[")) return false;
			try
			{
				JsonMapper.ToObject(text);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reply text as MgrGVNet.DecryptReceiveData reads it: the Base64 cipher text of JSON + next IV,
		/// with the IV of this cipher text and 32 more characters inserted after its 13th character.
		/// </summary>
		string EncryptReply(string json)
		{
			string iv = NewToken();
			string nextIV = NewToken();
			lock (m_lock)
			{
				m_issuedIV.Add(nextIV);
				if (m_issuedIV.Count > IV_KEEP) m_issuedIV.RemoveAt(0);
			}
			string b64 = Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(json + nextIV), ReplyKey, iv));
			return b64.Substring(0, 13) + iv + NewToken() + b64.Substring(13);
		}

		static RijndaelManaged Rijndael(string key, string iv)
		{
			RijndaelManaged aes = new RijndaelManaged();
			aes.KeySize = 256;
			aes.BlockSize = 256;
			aes.Padding = PaddingMode.Zeros;
			aes.Mode = CipherMode.CBC;
			aes.Key = Encoding.ASCII.GetBytes(key);
			aes.IV = Encoding.ASCII.GetBytes(iv);
			return aes;
		}

		static byte[] Encrypt(byte[] plain, string key, string iv)
		{
			using (RijndaelManaged aes = Rijndael(key, iv))
			using (ICryptoTransform enc = aes.CreateEncryptor())
			{
				return enc.TransformFinalBlock(plain, 0, plain.Length);
			}
		}

		static string Decrypt(byte[] cipher, string key, string iv)
		{
			if (cipher.Length == 0 || cipher.Length % 32 != 0) return null;
			using (RijndaelManaged aes = Rijndael(key, iv))
			using (ICryptoTransform dec = aes.CreateDecryptor())
			{
				byte[] plain = dec.TransformFinalBlock(cipher, 0, cipher.Length);
				return Encoding.UTF8.GetString(plain).TrimEnd('\0');
			}
		}

		string NewToken()
		{
			byte[] bytes = new byte[IV_LENGTH];
			m_rng.GetBytes(bytes);
			StringBuilder sb = new StringBuilder();
			foreach (byte b in bytes) sb.Append(IV_CHARS[b % IV_CHARS.Length]);
			return sb.ToString();
		}

		static Dictionary<string, string> ReadForm(HttpListenerRequest req)
		{
			byte[] body;
			using (MemoryStream ms = new MemoryStream())
			{
				req.InputStream.CopyTo(ms);
				body = ms.ToArray();
			}
			Dictionary<string, string> form = new Dictionary<string, string>();
			string type = req.ContentType ?? string.Empty;
			if (type.StartsWith("multipart/form-data"))
			{
				string boundary = "--" + type.Substring(type.IndexOf("boundary=") + "boundary=".Length).Trim('"');
				string text = Encoding.UTF8.GetString(body);
				foreach (string part in text.Split(new string[] { boundary }, StringSplitOptions.None))
				{
					int head = part.IndexOf("\r\n\r\n");
					Match m = Regex.Match(part, "name=\"([^\"]*)\"");
					if (head < 0 || !m.Success) continue;
					string value = part.Substring(head + 4);
					if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
					form[m.Groups[1].Value] = value;
				}
			}
			else
			{
				foreach (string pair in Encoding.UTF8.GetString(body).Split('&'))
				{
					if (pair.Length == 0) continue;
					int eq = pair.IndexOf('=');
					string key = eq < 0 ? pair : pair.Substring(0, eq);
					string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
					form[UrlDecode(key)] = UrlDecode(value);
				}
			}
			return form;
		}

		static string UrlDecode(string s)
		{
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}
		#endregion

		#region bundles
		/// <summary>
		/// BUNDLE_URL + PLATFORM/DIR/NAME.unity3d. The two PATCH_INFO3 bundles carry this server's keys;
		/// any other is the folder bundle/PLATFORM/DIR/NAME/ of the data folder, one asset per file,
		/// named by the file name without its extension. DATA/IMAGEC/IMAGEL/SOUND bundles are sent
		/// zlib-compressed, since the client inflates them before it opens them.
		/// </summary>
		void HandleBundle(HttpListenerContext ctx, string rest)
		{
			string strPath = rest.EndsWith(".unity3d") ? rest.Substring(0, rest.Length - ".unity3d".Length) : rest;
			string[] parts = strPath.Split('/');
			string dir = parts.Length >= 2 ? parts[parts.Length - 2] : string.Empty;
			string name = parts[parts.Length - 1];

			Dictionary<string, byte[]> assets = new Dictionary<string, byte[]>();
			if (dir == "PATCH_INFO3" && name == "patch_system_info")
			{
				assets.Add("PATCH_SYSTEM_INFO", Encoding.ASCII.GetBytes(RequestKey));
			}
			else if (dir == "PATCH_INFO3" && name == "patch_system_version")
			{
				assets.Add("PATCH_SYSTEM_VERSION", Encoding.ASCII.GetBytes(ReplyKey));
			}
			else
			{
				string folder = Path.Combine(Path.Combine(m_dataDir, "bundle"), strPath.Replace('/', Path.DirectorySeparatorChar));
				if (!Directory.Exists(folder))
				{
					Log("GET bundle " + rest + " -> 404");
					Answer(ctx, 404, new byte[0]);
					return;
				}
				foreach (string file in Directory.GetFiles(folder))
				{
					assets.Add(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
				}
			}

			byte[] bytes = Zip(assets);
			if (INFLATED_DIR.IsMatch(dir))
			{
				bytes = Ionic.Zlib.ZlibStream.CompressBuffer(bytes);
			}
			Log("GET bundle " + rest + " -> " + string.Join(",", new List<string>(assets.Keys).ToArray()));
			Answer(ctx, 200, bytes);
		}

		static byte[] Zip(Dictionary<string, byte[]> assets)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
				{
					foreach (KeyValuePair<string, byte[]> asset in assets)
					{
						using (Stream s = zip.CreateEntry(asset.Key).Open())
						{
							s.Write(asset.Value, 0, asset.Value.Length);
						}
					}
				}
				return ms.ToArray();
			}
		}
		#endregion

		/// <summary>
		/// Names of E_PROTO (reply files and log lines) and the value of E_PROTO_RESULT.SUCCESS, read
		/// from the game assembly when its path is given; without it messages go by number.
		/// </summary>
		void LoadGameNames()
		{
			m_protoNames.Clear();
			m_replyTypes.Clear();
			if (string.IsNullOrEmpty(GameAssemblyPath)) return;
			Assembly asm = Assembly.LoadFrom(GameAssemblyPath);
			Type tProto = asm.GetType("E_PROTO");
			if (tProto != null)
			{
				string[] names = Enum.GetNames(tProto);
				foreach (string name in names)
				{
					int value = Convert.ToInt32(Enum.Parse(tProto, name));
					if (!m_protoNames.ContainsKey(value)) m_protoNames.Add(value, name);
					Type tReply = asm.GetType("S_RECV_" + name + "_DATA");
					if (tReply != null && !m_replyTypes.ContainsKey(value)) m_replyTypes.Add(value, tReply);
				}
			}
			Type tResult = asm.GetType("E_PROTO_RESULT");
			if (tResult != null && Enum.IsDefined(tResult, "SUCCESS"))
			{
				SuccessResult = Convert.ToInt32(Enum.Parse(tResult, "SUCCESS"));
			}
		}

		static void Answer(HttpListenerContext ctx, int status, byte[] body)
		{
			ctx.Response.StatusCode = status;
			ctx.Response.ContentLength64 = body.Length;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.OutputStream.Close();
		}

		void Log(string line)
		{
			line = "[GameServer] " + line;
			lock (m_lock)
			{
				Console.WriteLine(line);
				if (!string.IsNullOrEmpty(LogFile)) File.AppendAllText(LogFile, line + Environment.NewLine);
			}
		}
	}
}
