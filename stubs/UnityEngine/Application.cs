// Stand-in for the Unity engine (a host program, not rebuilt): time, application folders,
// player preferences, logging and the Resources folder. The folders, the version and the URL
// rewrite come from HostSettings (environment variables with defaults under the temp folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	/// <summary>The stand-in's own settings: where its folders are, and which URL prefixes WWW rewrites.</summary>
	public static class HostSettings
	{
		static string Env(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		/// <summary>UNITY_DATA_PATH: the folder under which the cache and persistent folders lie.</summary>
		public static string DataPath = Env("UNITY_DATA_PATH", Path.Combine(Path.GetTempPath(), "unity-standin"));

		/// <summary>UNITY_RESOURCES_PATH: the Resources folder; by default the one beside the program.</summary>
		public static string ResourcesPath = Env("UNITY_RESOURCES_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"));

		/// <summary>UNITY_VERSION: Application.version.</summary>
		public static string Version = Env("UNITY_VERSION", "1.0.0");

		/// <summary>UNITY_URL_REWRITE: "prefix=replacement" pairs separated by ';', applied to WWW URLs.</summary>
		public static string UrlRewrite = Env("UNITY_URL_REWRITE", "");

		internal static string Rewrite(string url)
		{
			foreach (string pair in UrlRewrite.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				if (eq > 0 && url.StartsWith(pair.Substring(0, eq), StringComparison.Ordinal))
				{
					return pair.Substring(eq + 1) + url.Substring(eq);
				}
			}
			return url;
		}
	}

	public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		/// <summary>Every message that Debug logs.</summary>
		public static event LogCallback logMessageReceived;

		internal static void Log(string message, string stackTrace, LogType type)
		{
			Console.WriteLine((type == LogType.Log ? "" : type + ": ") + message);
			if (logMessageReceived != null)
			{
				logMessageReceived(message, stackTrace, type);
			}
		}

		public static string version { get { return HostSettings.Version; } }

		public static string temporaryCachePath { get { return Folder("cache"); } }

		public static string persistentDataPath { get { return Folder("persistent"); } }

		public static int targetFrameRate { get; set; } = -1;

		static string Folder(string name)
		{
			string path = Path.Combine(HostSettings.DataPath, name);
			Directory.CreateDirectory(path);
			return path;
		}
	}

	public static class Time
	{
		static readonly DateTime s_Start = DateTime.Now;

		public static float deltaTime { get; private set; }

		public static float time { get; private set; }

		public static int frameCount { get; private set; }

		public static float timeScale { get; set; } = 1f;

		/// <summary>When above 0, each frame lasts 1/captureFramerate seconds of game time, whatever the clock says.</summary>
		public static int captureFramerate { get; set; }

		public static float realtimeSinceStartup { get { return (float)(DateTime.Now - s_Start).TotalSeconds; } }

		internal static void Advance(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			frameCount++;
		}

		internal static void Reset()
		{
			deltaTime = time = 0f;
			timeScale = 1f;
			captureFramerate = 0;
		}
	}

	/// <summary>Preferences kept in a file under the persistent folder, written on every change.</summary>
	public static class PlayerPrefs
	{
		static string s_File;
		static Dictionary<string, string> s_Values;

		static Dictionary<string, string> Values
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				if (file != s_File)
				{
					s_File = file;
					s_Values = new Dictionary<string, string>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] kv = line.Split('\t');
							s_Values[Decode(kv[0])] = Decode(kv[1]);
						}
					}
				}
				return s_Values;
			}
		}

		static string Decode(string s)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(s));
		}

		static string Encode(string s)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(s_File, s_Values.Select(kv => Encode(kv.Key) + "\t" + Encode(kv.Value)));
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Application.Log(message.ToString(), "", LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Application.Log(message.ToString(), "", LogType.Warning);
		}

		public static void LogError(object message)
		{
			Application.Log(message.ToString(), "", LogType.Error);
		}

		public static void LogErrorFormat(Object context, string format, params object[] args)
		{
			LogError(string.Format(format, args));
		}

		public static void LogException(Exception exception)
		{
			Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset(byte[] bytes)
		{
			m_Bytes = bytes;
		}

		public byte[] bytes { get { return m_Bytes; } }

		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
	}

	/// <summary>
	/// The Resources folder: a shader is a named handle for any file "path.shader", a TextAsset is
	/// "path.txt" or "path.bytes", and a ScriptableObject is "path.asset", its serialized fields in
	/// JSON (JsonUtility), whose "m_Script" names its class. A path loaded before gives the same
	/// object again until it is destroyed or the host resets.
	/// </summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		static Object Load(string path, Type type)
		{
			string file = Path.Combine(HostSettings.ResourcesPath, path);
			string key = type.FullName + ":" + file;
			Object obj;
			if (s_Loaded.TryGetValue(key, out obj) && obj != null)
			{
				return obj;
			}
			obj = null;
			if (File.Exists(file + ".shader") && type.IsAssignableFrom(typeof(Shader)))
			{
				obj = new Shader();
			}
			else if (File.Exists(file + ".asset"))
			{
				obj = JsonUtility.LoadScriptableObject(File.ReadAllText(file + ".asset"), type);
			}
			else
			{
				string text = new[] { ".txt", ".bytes" }.Select(e => file + e).FirstOrDefault(File.Exists);
				if (text != null)
				{
					obj = new TextAsset(File.ReadAllBytes(text));
				}
			}
			if (!type.IsInstanceOfType(obj))
			{
				return null;
			}
			obj.name = Path.GetFileName(path);
			return s_Loaded[key] = obj;
		}
	}
}
