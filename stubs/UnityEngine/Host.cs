// Stand-in for the Unity engine (a host program, not rebuilt): the frame loop that a host program
// or a test drives, with Unity's order inside a frame: Start, Update, coroutines, rendering of the
// main camera's image effects, then the objects destroyed during the frame and a pending scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal bool m_Done;
		internal float m_ResumeTime;
		internal Coroutine m_WaitFor;
		internal int m_LastFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	/// <summary>Waits until the predicate holds; it is checked when yielded and then once a frame.</summary>
	public sealed class WaitUntil : IEnumerator
	{
		readonly Func<bool> m_Predicate;

		public WaitUntil(Func<bool> predicate)
		{
			m_Predicate = predicate;
		}

		public object Current { get { return null; } }

		public bool MoveNext()
		{
			return !m_Predicate();
		}

		public void Reset()
		{
		}
	}

	public static class Host
	{
		/// <summary>The size of the main camera's image handed to OnRenderImage.</summary>
		public const int ScreenWidth = 1920, ScreenHeight = 1080;

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_Destroying = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> s_Messages = new Dictionary<string, MethodInfo>();
		static string s_PendingScene;
		static DateTime s_LastFrame = DateTime.Now;
		static RenderTexture s_Source, s_Destination;

		internal static IEnumerable<GameObject> Objects { get { return s_Objects.ToArray(); } }

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
		}

		internal static void Unregister(GameObject go)
		{
			s_Objects.Remove(go);
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			if (Application.targetFrameRate > 0)
			{
				double wait = 1000.0 / Application.targetFrameRate - (DateTime.Now - s_LastFrame).TotalMilliseconds;
				if (wait > 0)
				{
					Thread.Sleep((int)wait);
				}
			}
			float real = (float)(DateTime.Now - s_LastFrame).TotalSeconds;
			s_LastFrame = DateTime.Now;
			Time.Advance(Time.captureFramerate > 0 ? 1f / Time.captureFramerate : Math.Min(real, 1f / 3f));

			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.isActiveAndEnabled && b.m_Awoken && !b.m_Started)
				{
					b.m_Started = true;
					object r = SendMessage(b, "Start");
					if (r is IEnumerator)
					{
						StartCoroutine(b, (IEnumerator)r);
					}
				}
			}
			// LateUpdate and FixedUpdate are never sent in this stub, unlike Unity, which also
			// calls them as part of its frame.
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.isActiveAndEnabled && b.m_Started)
				{
					SendMessage(b, "Update");
				}
			}
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				// Only a finished coroutine or a missing owner ends a coroutine here, so one whose
				// GameObject is inactive keeps stepping, unlike Unity, which stops it on
				// deactivation.
				if (co.m_Done || co.m_Owner == null)
				{
					s_Coroutines.Remove(co);
				}
				else if (co.m_LastFrame != Time.frameCount && co.m_ResumeTime <= Time.time && (co.m_WaitFor == null || co.m_WaitFor.m_Done))
				{
					Step(co);
				}
			}
			Render();
			foreach (KeyValuePair<Object, float> d in s_Destroying.ToArray())
			{
				if (d.Value <= Time.time)
				{
					s_Destroying.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (s_PendingScene != null)
			{
				LoadSceneNow();
			}
		}

		/// <summary>Runs frames until the condition holds; false when maxFrames pass first.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames = 100000)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
				{
					return true;
				}
				Frame();
			}
			return condition();
		}

		/// <summary>Runs the given number of frames.</summary>
		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Frame();
			}
		}

		/// <summary>Destroys every object, kept across scenes or not, clears the frame loop and what Resources loaded, and goes back to the boot scene.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.transform.parent == null)
				{
					DestroyNow(go);
				}
			}
			s_Coroutines.Clear();
			s_Destroying.Clear();
			s_PendingScene = null;
			SceneManagement.SceneManager.s_Active = new SceneManagement.Scene("Boot");
			Time.Reset();
			Graphics.Blits.Clear();
			Resources.s_Loaded.Clear();
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (c.m_Awoken)
			{
				if (b != null && b.enabled)
				{
					SendMessage(b, "OnEnable");
				}
				return;
			}
			c.m_Awoken = true;
			if (b != null)
			{
				s_Behaviours.Add(b);
				SendMessage(b, "Awake");
				if (b.enabled && !b.m_Destroyed)
				{
					SendMessage(b, "OnEnable");
				}
			}
		}

		internal static void Disable(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.m_Awoken && b.enabled)
			{
				SendMessage(b, "OnDisable");
			}
		}

		internal static void ScheduleDestroy(Object obj, float time)
		{
			s_Destroying.Add(new KeyValuePair<Object, float>(obj, time));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
			{
				return;
			}
			MonoBehaviour b = obj as MonoBehaviour;
			if (b != null && b.m_Awoken)
			{
				if (b.isActiveAndEnabled)
				{
					SendMessage(b, "OnDisable");
				}
				SendMessage(b, "OnDestroy");
				s_Behaviours.Remove(b);
			}
			obj.m_Destroyed = true;
			obj.OnDestroyed();
		}

		/// <summary>Calls a message method by name on the component's own type or a base type.</summary>
		internal static object SendMessage(Component c, string message, params object[] args)
		{
			MethodInfo m = FindMessage(c.GetType(), message);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static MethodInfo FindMessage(Type type, string message)
		{
			string key = type.FullName + ":" + message;
			MethodInfo m;
			if (!s_Messages.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == (message == "OnRenderImage" ? 2 : 0));
				}
				s_Messages[key] = m;
			}
			return m;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { m_Owner = owner };
			co.m_Stack.Push(routine);
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.m_LastFrame = Time.frameCount;
			co.m_WaitFor = null;
			co.m_ResumeTime = 0f;
			try
			{
				while (co.m_Stack.Count > 0)
				{
					IEnumerator top = co.m_Stack.Peek();
					if (!top.MoveNext())
					{
						co.m_Stack.Pop();
						continue;
					}
					object y = top.Current;
					if (y is IEnumerator)
					{
						co.m_Stack.Push((IEnumerator)y);
						continue;
					}
					Coroutine other = y as Coroutine;
					if (other != null)
					{
						if (other.m_Done)
						{
							continue;
						}
						co.m_WaitFor = other;
					}
					WaitForSeconds wait = y as WaitForSeconds;
					if (wait != null)
					{
						co.m_ResumeTime = Time.time + wait.m_Seconds;
					}
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			co.m_Done = true;
		}

		static void Render()
		{
			// Only the main camera's effects run in this stub, unlike Unity, which calls
			// OnRenderImage for every camera that renders.
			Camera camera = Camera.main;
			if (camera == null)
			{
				return;
			}
			Graphics.Blits.Clear();
			if (s_Source == null)
			{
				s_Source = new RenderTexture(ScreenWidth, ScreenHeight, 24);
				s_Destination = new RenderTexture(ScreenWidth, ScreenHeight, 24);
			}
			foreach (MonoBehaviour effect in camera.gameObject.GetComponents<MonoBehaviour>())
			{
				if (effect.isActiveAndEnabled && FindMessage(effect.GetType(), "OnRenderImage") != null)
				{
					SendMessage(effect, "OnRenderImage", s_Source, s_Destination);
					RenderTexture t = s_Source;
					s_Source = s_Destination;
					s_Destination = t;
				}
			}
		}

		internal static void LoadScene(string sceneName)
		{
			s_PendingScene = sceneName;
		}

		static void LoadSceneNow()
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.transform.parent == null && !go.m_DontDestroyOnLoad)
				{
					DestroyNow(go);
				}
			}
			SceneManagement.SceneManager.s_Active = new SceneManagement.Scene(s_PendingScene);
			s_PendingScene = null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string m_Name;

		internal Scene(string name)
		{
			m_Name = name;
		}

		public string name { get { return m_Name; } }
	}

	public static class SceneManager
	{
		internal static Scene s_Active = new Scene("Boot");

		/// <summary>The scene loads at the end of the frame: every root object not kept across loads is destroyed.</summary>
		public static void LoadScene(string sceneName)
		{
			Host.LoadScene(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return s_Active;
		}
	}
}
