// Stand-ins for WWW, WWWForm, AssetBundle and Resources. WWW does real HTTP (GET, or POST of a
// WWWForm) on a thread and is polled through isDone; a file:// URL or a plain path is read at once.
// Views are blank placeholder prefabs (src/Resources/prefabs.txt: a line a prefab name and a
// component on its root, or `child/path/Component` on a child); an asset bundle is a placeholder
// file whose Load gives the same placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly StringBuilder data = new StringBuilder();
		public WWWForm() { }

		public void AddField(string fieldName, string value)
		{
			if (data.Length > 0) data.Append('&');
			data.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
		}

		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		internal byte[] Encoded() { return Encoding.UTF8.GetBytes(data.ToString()); }
	}

	public sealed class WWW : IDisposable
	{
		readonly string mUrl;
		volatile bool done;
		byte[] mBytes = new byte[0];
		string mError;

		public WWW(string url) : this(url, (WWWForm)null) { }

		public WWW(string url, WWWForm form)
		{
			mUrl = url;
			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				byte[] post = form == null ? null : form.Encoded();
				Thread thread = new Thread(() => Fetch(post));
				thread.IsBackground = true;
				thread.Start();
			}
			else
			{
				string path = url.StartsWith("file://") ? "/" + url.Substring("file://".Length).TrimStart('/') : url;
				try { mBytes = File.ReadAllBytes(path); }
				catch (Exception e) { mError = "Couldn't open file " + path + ": " + e.Message; }
				done = true;
			}
		}

		void Fetch(byte[] post)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(mUrl);
				request.Timeout = 15000;
				if (post != null)
				{
					request.Method = "POST";
					request.ContentType = "application/x-www-form-urlencoded";
					request.ContentLength = post.Length;
					using (Stream s = request.GetRequestStream()) s.Write(post, 0, post.Length);
				}
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				using (Stream s = response.GetResponseStream())
				using (MemoryStream m = new MemoryStream())
				{
					s.CopyTo(m);
					mBytes = m.ToArray();
				}
			}
			catch (Exception e)
			{
				mError = e.Message;
			}
			done = true;
		}

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public string url { get { return mUrl; } }
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? mError : null; } }
		public byte[] bytes { get { return done ? mBytes : new byte[0]; } }
		public string text { get { return done ? Encoding.UTF8.GetString(mBytes) : string.Empty; } }
		public Texture2D texture { get { return new Texture2D(); } }
		public AssetBundle assetBundle { get { return done && mError == null ? new AssetBundle() : null; } }
		public void Dispose() { }
	}

	public sealed class AssetBundle : Object
	{
		public Object Load(string name) { return Resources.Placeholder(name); }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public sealed class Resources
	{
		static Dictionary<string, List<string[]>> map;
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			if (path.StartsWith("Prefab/")) return Placeholder(path.Substring("Prefab/".Length));
			if (path.StartsWith("AudioClipMp/")) return new AudioClip { name = path };
			return new Texture2D { name = path };
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		/// <summary>The blank prefab of that name, with the components the map names for it.</summary>
		internal static GameObject Placeholder(string name)
		{
			GameObject prefab;
			if (prefabs.TryGetValue(name, out prefab)) return prefab;
			prefab = new GameObject(name, true);
			prefab.lenient = true;
			List<string[]> components;
			if (Map().TryGetValue(name, out components))
				foreach (string[] spec in components)
				{
					GameObject holder = prefab;
					string component = spec[1];
					int slash = component.LastIndexOf('/');
					if (slash >= 0)
					{
						holder = prefab.transform.FindChild(component.Substring(0, slash)).gameObject;
						component = component.Substring(slash + 1);
					}
					Type type = FindType(component);
					if (type == null) { Debug.LogWarning("prefabs.txt: no class " + component); continue; }
					Component added = holder.AddComponent(type);
					for (int i = 2; i < spec.Length; i++) Inspect(added, spec[i]);
				}
			prefabs[name] = prefab;
			return prefab;
		}

		/// <summary>The inspector values prefabs.txt gives a class wherever blank art has it (`* Class
		/// field=value`).</summary>
		internal static void Blank(Component c)
		{
			List<string[]> defaults;
			if (!Map().TryGetValue("*", out defaults)) return;
			foreach (string[] spec in defaults)
				if (spec[1] == c.GetType().Name)
					for (int i = 2; i < spec.Length; i++) Inspect(c, spec[i]);
		}

		/// <summary>A class the blank art never has (`- Class`): the code adds it itself once GetComponent finds none.</summary>
		internal static bool Absent(Type type)
		{
			List<string[]> absent;
			return Map().TryGetValue("-", out absent) && absent.Exists(spec => spec[1] == type.Name);
		}

		/// <summary>An inspector value, `field=text` or `field=@child/path` (`@.`: the component's own
		/// object, `@..`: its parent, `@../x` the parent's child x) for a reference to the component or object there,
		/// `field=@path:Class.Method` for an event list (UIInput.onSubmit) holding that component's method,
		/// `field=` for an empty array, `field=A|B` for a list or array of strings;
		/// `activeSelf=false` for an object that starts hidden.</summary>
		static void Inspect(Component c, string assignment)
		{
			int eq = assignment.IndexOf('=');
			string value = assignment.Substring(eq + 1);
			if (assignment.StartsWith("activeSelf="))
			{
				c.gameObject.SetActive(bool.Parse(value));
				return;
			}
			System.Reflection.FieldInfo f = c.GetType().GetField(assignment.Substring(0, eq), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			object v = value;
			if (value.StartsWith("@"))
			{
				Transform t = c.transform;
				string[] method = value.Substring(1).Split(':');
				string at = method[0];
				for (; at == ".." || at.StartsWith("../"); at = at.Length > 2 ? at.Substring(3) : "") t = t.parent;
				if (at != "." && at != "") t = t.FindChild(at);
				if (method.Length > 1)
				{
					string[] name = method[1].Split('.');
					IList list = (IList)Activator.CreateInstance(f.FieldType);
					list.Add(Activator.CreateInstance(f.FieldType.GetGenericArguments()[0], t.gameObject.GetComponent(FindType(name[0])), name[1]));
					v = list;
				}
				else v = f.FieldType == typeof(GameObject) ? (object)t.gameObject : t.gameObject.GetComponent(f.FieldType);
			}
			else if (f.FieldType == typeof(string[])) v = value.Length == 0 ? new string[0] : value.Split('|');
			else if (f.FieldType.IsArray) v = Array.CreateInstance(f.FieldType.GetElementType(), 0);
			else if (f.FieldType.IsEnum) v = Enum.Parse(f.FieldType, value);
			else if (f.FieldType == typeof(List<string>)) v = new List<string>(value.Split('|'));
			else if (f.FieldType != typeof(string)) v = Convert.ChangeType(value, f.FieldType, System.Globalization.CultureInfo.InvariantCulture);
			f.SetValue(c, v);
		}

		/// <summary>prefabs.txt: a line a component, `name Component` on the root or `name child/path/Component`
		/// on a child, then its inspector values.</summary>
		static Dictionary<string, List<string[]>> Map()
		{
			if (map != null) return map;
			map = new Dictionary<string, List<string[]>>();
			string file = Path.Combine(Environment.GetEnvironmentVariable("UNITY_RESOURCES") ?? Application.Checkout("src/Resources"), "prefabs.txt");
			if (File.Exists(file))
				foreach (string raw in File.ReadAllLines(file))
				{
					string line = raw.Trim();
					if (line.Length == 0 || line.StartsWith("#")) continue;
					string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length < 2) continue;
					if (!map.ContainsKey(parts[0])) map[parts[0]] = new List<string[]>();
					map[parts[0]].Add(parts);
				}
			return map;
		}

		static Type FindType(string name)
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}
	}
}
