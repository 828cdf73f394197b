// Stand-in for the Unity engine (a host program, not rebuilt): objects, components and their
// life cycle as Unity gives them to scripts. The frame loop that drives them is Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None = 0, DontSave = 52 }

	public class Object
	{
		internal bool m_Destroyed;

		public string name { get; set; }

		public HideFlags hideFlags { get; set; }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		// A destroyed object compares equal to null and is false as a bool, as in Unity.
		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn)
			{
				return xn && yn;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public override string ToString()
		{
			// Returns the bare name, while Unity appends the type in parentheses.
			return name;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>Destroys at the end of the frame, or t seconds of game time later.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj))
			{
				Host.ScheduleDestroy(obj, Time.time + t);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!IsNull(obj))
			{
				Host.DestroyNow(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		/// <summary>Clones an object; a clone of a GameObject or component brings its hierarchy.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			Component component = original as Component;
			if (component != null)
			{
				go = component.gameObject;
			}
			if (go == null)
			{
				// MemberwiseClone copies every field, including private unserialized ones, and
				// shares arrays and other referenced objects with the original, while Unity copies
				// serialized data by value.
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return (T)copy;
			}
			GameObject clone = go.Clone(null);
			clone.name = go.name + "(Clone)";
			clone.RunAwake();
			if (component != null)
			{
				return (T)(Object)clone.m_Components[go.m_Components.IndexOf(component)];
			}
			return (T)(Object)clone;
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}

		internal virtual void OnDestroyed()
		{
		}
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = type.Name;
			return so;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_DontDestroyOnLoad;
		internal bool m_IsAsset;
		bool m_ActiveSelf = true;

		/// <summary>
		/// A plain field that takes any string, while Unity's tag setter throws for a tag that is
		/// not defined.
		/// </summary>
		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, false, false)
		{
		}

		/// <summary>An asset (a prefab in a bundle) stays out of the scene: no life cycle runs on it.</summary>
		internal GameObject(string name, bool isAsset, bool rect)
		{
			this.name = name;
			m_IsAsset = isAsset;
			transform = rect ? new RectTransform() : new Transform();
			Attach(transform);
			if (!isAsset)
			{
				Host.Register(this);
			}
		}

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && !m_IsAsset && !m_Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			if (!was && activeInHierarchy)
			{
				RunAwake();
			}
			else if (was && !activeInHierarchy)
			{
				ForEachInHierarchy(c => Host.Disable(c));
			}
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			m_Components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(req.m_Type) == null)
				{
					AddComponent(req.m_Type);
				}
			}
			if (type == typeof(RectTransform))
			{
				if (transform is RectTransform)
				{
					return transform;
				}
				RectTransform rect = new RectTransform();
				transform.MoveTo(rect);
				m_Components[m_Components.IndexOf(transform)] = rect;
				rect.gameObject = this;
				transform = rect;
				return rect;
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (activeInHierarchy)
			{
				Host.Awake(c);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return m_Components.FirstOrDefault(c => !c.m_Destroyed && type.IsInstanceOfType(c));
		}

		public T[] GetComponents<T>()
		{
			return m_Components.Where(c => !c.m_Destroyed).OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity treats a name containing '/' as a path through
			// the hierarchy.
			return Host.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal void RunAwake()
		{
			if (activeInHierarchy)
			{
				ForEachInHierarchy(c => Host.Awake(c));
			}
		}

		internal void ForEachInHierarchy(Action<Component> action)
		{
			foreach (Component c in m_Components.ToArray())
			{
				action(c);
			}
			foreach (Transform child in transform.m_Children.ToArray())
			{
				if (child.gameObject.m_ActiveSelf)
				{
					child.gameObject.ForEachInHierarchy(action);
				}
			}
		}

		internal GameObject Clone(Transform parent)
		{
			// A RectTransform clone starts with default anchors, size and anchored position here,
			// while Unity copies those values as well.
			GameObject go = new GameObject(name, false, transform is RectTransform);
			go.m_ActiveSelf = m_ActiveSelf;
			go.tag = tag;
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			go.transform.SetParent(parent, false);
			foreach (Component c in m_Components)
			{
				if (!(c is Transform) && !c.m_Destroyed)
				{
					// Copied components share referenced arrays and objects with the original,
					// unlike Unity's copies.
					Component copy = (Component)c.ShallowCopy();
					copy.m_Awoken = copy.m_Started = false;
					go.Attach(copy);
				}
			}
			foreach (Transform child in transform.m_Children)
			{
				child.gameObject.Clone(go.transform);
			}
			return go;
		}

		internal override void OnDestroyed()
		{
			foreach (Transform child in transform.m_Children.ToArray())
			{
				Host.DestroyNow(child.gameObject);
			}
			foreach (Component c in m_Components.ToArray())
			{
				Host.DestroyNow(c);
			}
			transform.SetParent(null, false);
			Host.Unregister(this);
		}
	}

	public class Component : Object
	{
		internal bool m_Awoken;
		internal bool m_Started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void OnDestroyed()
		{
			if (gameObject != null && !(this is Transform))
			{
				gameObject.m_Components.Remove(this);
			}
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
				{
					return;
				}
				m_Enabled = value;
				if (gameObject != null && gameObject.activeInHierarchy && m_Awoken)
				{
					Host.SendMessage(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine at once up to its first yield, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		Quaternion m_LocalRotation = Quaternion.identity;

		/// <summary>Kept normalised; a zero quaternion becomes the identity.</summary>
		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value.normalized; }
		}

		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value); }
		}

		public Transform root
		{
			get { return m_Parent == null ? this : m_Parent.root; }
		}

		public int childCount { get { return m_Children.Count; } }

		public int GetSiblingIndex()
		{
			// A root object always gives 0 here, and SetSiblingIndex ignores roots, while Unity
			// orders roots within the scene.
			return m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
				m_Parent.m_Children.Insert(Math.Min(index, m_Parent.m_Children.Count), this);
			}
		}

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			// Only this transform's own localScale is applied, so the scale of an ancestor further
			// up never reaches p, while Unity applies the full chain of scales.
			return position + rotation * Vector3.Scale(localScale, p);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (m_Parent != null)
			{
				m_Parent.m_Children.Remove(this);
			}
			m_Parent = parent;
			if (parent != null)
			{
				parent.m_Children.Add(this);
			}
			// World position and rotation are kept but world scale is not, which Unity also keeps
			// by changing localScale.
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
			}
		}

		/// <summary>Finds a child by name, or by a path of names separated by '/'.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.m_Children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null)
				{
					return null;
				}
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			return m_Children.ToList().GetEnumerator();
		}

		internal void MoveTo(Transform other)
		{
			other.localPosition = localPosition;
			other.localRotation = localRotation;
			other.localScale = localScale;
			Transform p = m_Parent;
			int index = GetSiblingIndex();
			SetParent(null, false);
			other.SetParent(p, false);
			other.SetSiblingIndex(index);
			foreach (Transform child in m_Children.ToArray())
			{
				child.SetParent(other, false);
			}
		}
	}

	public sealed class RectTransform : Transform
	{
		Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchoredPosition { get; set; }

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		/// <summary>The lower-left corner relative to the lower-left anchor.</summary>
		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(sizeDelta, m_Pivot); }
			set
			{
				Vector2 d = value - offsetMin;
				sizeDelta = sizeDelta - d;
				anchoredPosition = anchoredPosition + Vector2.Scale(d, Vector2.one - m_Pivot);
			}
		}

		/// <summary>The upper-right corner relative to the upper-right anchor.</summary>
		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 d = value - offsetMax;
				sizeDelta = sizeDelta + d;
				anchoredPosition = anchoredPosition + Vector2.Scale(d, m_Pivot);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type;

		public RequireComponent(Type requiredComponent)
		{
			m_Type = requiredComponent;
		}
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class ImageEffectTransformsToLDR : Attribute { }

	public sealed class SerializeField : Attribute { }

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public sealed class RangeAttribute : Attribute
	{
		/// <summary>
		/// The limits are dropped here, while Unity keeps them in min and max fields.
		/// </summary>
		public RangeAttribute(float min, float max) { }
	}
}
