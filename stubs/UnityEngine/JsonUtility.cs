// Stand-in for the Unity engine (a host program, not rebuilt): JsonUtility reads the serialized
// fields (public ones and those marked SerializeField) of an object from JSON; Resources uses it
// to load ScriptableObject assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			int pos = 0;
			Fill(objectToOverwrite, (Dictionary<string, object>)Parse(json, ref pos));
		}

		internal static ScriptableObject LoadScriptableObject(string json, Type wanted)
		{
			int pos = 0;
			Dictionary<string, object> values = (Dictionary<string, object>)Parse(json, ref pos);
			object script;
			Type type = wanted;
			if (values.TryGetValue("m_Script", out script))
			{
				type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType((string)script)).First(t => t != null);
			}
			ScriptableObject so = ScriptableObject.CreateInstance(type);
			Fill(so, values);
			return so;
		}

		static void Fill(object target, Dictionary<string, object> values)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v;
					// A public field marked NonSerialized is still filled here, unlike Unity,
					// which skips it.
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && values.TryGetValue(f.Name, out v))
					{
						f.SetValue(target, Convert(v, f.FieldType));
					}
				}
			}
		}

		static object Convert(object v, Type type)
		{
			if (v == null)
			{
				return null;
			}
			if (type.IsEnum)
			{
				return v is string ? Enum.Parse(type, (string)v) : Enum.ToObject(type, System.Convert.ToInt64(v));
			}
			if (type.IsArray)
			{
				List<object> items = (List<object>)v;
				Array array = Array.CreateInstance(type.GetElementType(), items.Count);
				for (int i = 0; i < items.Count; i++)
				{
					array.SetValue(Convert(items[i], type.GetElementType()), i);
				}
				return array;
			}
			if (type == typeof(AnimationCurve))
			{
				return new AnimationCurve((Keyframe[])Convert(((Dictionary<string, object>)v)["keys"], typeof(Keyframe[])));
			}
			// Any class or struct with a parameterless constructor is filled from a JSON object
			// here, while Unity fills a nested custom type only when it is marked Serializable.
			Dictionary<string, object> fields = v as Dictionary<string, object>;
			if (fields != null)
			{
				object obj = Activator.CreateInstance(type);
				Fill(obj, fields);
				return obj;
			}
			return System.Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
		}

		static object Parse(string s, ref int pos)
		{
			while (char.IsWhiteSpace(s[pos]))
			{
				pos++;
			}
			char c = s[pos];
			if (c == '{' || c == '[')
			{
				bool isObject = c == '{';
				Dictionary<string, object> obj = new Dictionary<string, object>();
				List<object> list = new List<object>();
				pos++;
				while (true)
				{
					while (char.IsWhiteSpace(s[pos]) || s[pos] == ',')
					{
						pos++;
					}
					if (s[pos] == '}' || s[pos] == ']')
					{
						pos++;
						return isObject ? (object)obj : list;
					}
					object item = Parse(s, ref pos);
					if (isObject)
					{
						while (s[pos] != ':')
						{
							pos++;
						}
						pos++;
						obj[(string)item] = Parse(s, ref pos);
					}
					else
					{
						list.Add(item);
					}
				}
			}
			if (c == '"')
			{
				StringBuilder sb = new StringBuilder();
				for (pos++; s[pos] != '"'; pos++)
				{
					if (s[pos] == '\\')
					{
						pos++;
						char e = s[pos];
						if (e == 'u')
						{
							sb.Append((char)int.Parse(s.Substring(pos + 1, 4), NumberStyles.HexNumber));
							pos += 4;
							continue;
						}
						// An escape other than n, t and u gives the escaped character itself here,
						// so an escaped r gives the letter r, unlike the JSON standard that Unity
						// follows.
						sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e);
						continue;
					}
					sb.Append(s[pos]);
				}
				pos++;
				return sb.ToString();
			}
			int start = pos;
			while (pos < s.Length && ",}] \t\r\n".IndexOf(s[pos]) < 0)
			{
				pos++;
			}
			string word = s.Substring(start, pos - start);
			if (word == "true" || word == "false")
			{
				return word == "true";
			}
			if (word == "null")
			{
				return null;
			}
			return double.Parse(word, CultureInfo.InvariantCulture);
		}
	}
}
