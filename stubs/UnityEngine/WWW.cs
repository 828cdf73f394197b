// Stand-in for the Unity engine (a host program, not rebuilt): WWW and WWWForm do real HTTP, after
// HostSettings' URL rewrite; AssetBundle reads a bundle built as a zip archive of asset files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
		readonly List<KeyValuePair<string, byte[]>> m_Files = new List<KeyValuePair<string, byte[]>>();
		readonly string m_Boundary = "----unity" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value)
		{
			m_Fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddBinaryData(string fieldName, byte[] contents)
		{
			m_Files.Add(new KeyValuePair<string, byte[]>(fieldName, contents));
		}

		/// <summary>Fields alone go url-encoded; with binary data the form is multipart.</summary>
		internal string contentType
		{
			get { return m_Files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=" + m_Boundary; }
		}

		internal byte[] data
		{
			get
			{
				if (m_Files.Count == 0)
				{
					return Encoding.UTF8.GetBytes(string.Join("&", m_Fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
				}
				MemoryStream ms = new MemoryStream();
				Action<string> write = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
				foreach (KeyValuePair<string, string> f in m_Fields)
				{
					write("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
				}
				foreach (KeyValuePair<string, byte[]> f in m_Files)
				{
					write("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"file.dat\"\r\nContent-Type: application/octet-stream\r\n\r\n");
					ms.Write(f.Value, 0, f.Value.Length);
					write("\r\n");
				}
				write("--" + m_Boundary + "--\r\n");
				return ms.ToArray();
			}
		}
	}

	/// <summary>An HTTP request that runs while the frames go on; yielding it waits until it is done.</summary>
	public sealed class WWW : IEnumerator, IDisposable
	{
		readonly HttpWebRequest m_Request;
		volatile bool m_Done;
		volatile float m_Progress;
		byte[] m_Bytes = new byte[0];
		string m_Error;

		public WWW(string url) : this(url, null, null)
		{
		}

		public WWW(string url, byte[] postData) : this(url, postData, "application/x-www-form-urlencoded")
		{
		}

		public WWW(string url, WWWForm form) : this(url, form.data, form.contentType)
		{
		}

		WWW(string url, byte[] postData, string contentType)
		{
			this.url = url;
			m_Request = (HttpWebRequest)WebRequest.Create(HostSettings.Rewrite(url));
			m_Request.Proxy = null;
			if (postData != null)
			{
				m_Request.Method = "POST";
				m_Request.ContentType = contentType;
			}
			new Thread(() => Run(postData)) { IsBackground = true }.Start();
		}

		void Run(byte[] postData)
		{
			try
			{
				if (postData != null)
				{
					using (Stream s = m_Request.GetRequestStream())
					{
						s.Write(postData, 0, postData.Length);
					}
				}
				using (HttpWebResponse response = (HttpWebResponse)m_Request.GetResponse())
				{
					Read(response);
				}
			}
			catch (WebException e)
			{
				HttpWebResponse response = e.Response as HttpWebResponse;
				m_Error = response != null ? (int)response.StatusCode + " " + response.StatusDescription : e.Message;
				if (response != null)
				{
					Read(response);
				}
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
			m_Progress = 1f;
			m_Done = true;
		}

		void Read(HttpWebResponse response)
		{
			MemoryStream ms = new MemoryStream();
			byte[] buffer = new byte[8192];
			using (Stream s = response.GetResponseStream())
			{
				int n;
				while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, n);
					if (response.ContentLength > 0)
					{
						m_Progress = (float)ms.Length / response.ContentLength * 0.99f;
					}
				}
			}
			m_Bytes = ms.ToArray();
		}

		public string url { get; private set; }

		public bool isDone { get { return m_Done; } }

		public float progress { get { return m_Progress; } }

		public string error { get { return m_Done ? m_Error : null; } }

		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(bytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public void Dispose()
		{
			if (!m_Done)
			{
				m_Request.Abort();
			}
		}

		object IEnumerator.Current { get { return null; } }

		bool IEnumerator.MoveNext()
		{
			return !m_Done;
		}

		void IEnumerator.Reset()
		{
		}
	}

	/// <summary>
	/// A bundle is a zip archive of asset files: "name.bytes" gives a TextAsset, "name.prefab" a
	/// GameObject built from its text view (one component type a line, '#' starts a comment), and
	/// anything else a blank placeholder Object.
	/// </summary>
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		public static AssetBundle LoadFromFile(string path)
		{
			AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
			// A missing or non-zip file throws from ZipFile.OpenRead in this stub, whereas Unity's
			// LoadFromFile returns null when a bundle cannot be loaded.
			using (ZipArchive zip = ZipFile.OpenRead(path))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					byte[] data;
					using (Stream s = entry.Open())
					using (MemoryStream ms = new MemoryStream())
					{
						s.CopyTo(ms);
						data = ms.ToArray();
					}
					string assetName = Path.GetFileNameWithoutExtension(entry.Name);
					Object asset;
					switch (Path.GetExtension(entry.Name).ToLowerInvariant())
					{
						case ".bytes":
							asset = new TextAsset(data);
							break;
						case ".prefab":
							asset = BuildView(assetName, Encoding.UTF8.GetString(data));
							break;
						default:
							asset = new Object();
							break;
					}
					asset.name = assetName;
					bundle.m_Assets[assetName] = asset;
				}
			}
			return bundle;
		}

		static GameObject BuildView(string name, string view)
		{
			string[] types = view.Split('\n').Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0).ToArray();
			GameObject go = new GameObject(name, true, types.Contains("UnityEngine.RectTransform"));
			foreach (string typeName in types)
			{
				Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
				if (type == null)
				{
					throw new InvalidDataException("Unknown component " + typeName + " in view " + name);
				}
				go.AddComponent(type);
			}
			return go;
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			Object asset;
			m_Assets.TryGetValue(name, out asset);
			return asset as T;
		}

		public Object[] LoadAllAssets()
		{
			return m_Assets.Values.ToArray();
		}

		/// <summary>
		/// The argument is ignored in this stub, which only empties the asset table. Unity's
		/// Unload(true) also destroys every object already loaded from the bundle.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Assets.Clear();
		}
	}
}
