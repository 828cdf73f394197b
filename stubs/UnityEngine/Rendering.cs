// Stand-in for the Unity engine (a host program, not rebuilt): the renderer is not rebuilt. Textures
// keep their pixels and size, materials keep their keywords and values, a shader is a named handle,
// Graphics.Blit and GL draw nothing; the camera computes its projection as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ColorSpace { Gamma, Linear }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureFormat { ARGB32 = 5 }
	public enum TextureWrapMode { Repeat, Clamp }
	[Flags] public enum DepthTextureMode { None = 0, Depth = 1 }
	public enum KeyCode { None = 0 }

	public sealed class QualitySettings : Object
	{
		/// <summary>Settable here; in Unity it follows the player settings.</summary>
		public static ColorSpace activeColorSpace { get; set; }
	}

	public class Camera : Behaviour
	{
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float fieldOfView { get; set; } = 60f;
		/// <summary>
		/// Computed once when the camera is made, while Unity's aspect follows the screen size
		/// until it is set.
		/// </summary>
		public float aspect { get; set; } = (float)Host.ScreenWidth / Host.ScreenHeight;
		public DepthTextureMode depthTextureMode { get; set; }

		/// <summary>The first enabled camera whose object is tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				return Host.Objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Matrix4x4 projectionMatrix
		{
			get { return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane); }
		}

		/// <summary>x and y run 0..1 across the view; z is the distance in front of the camera.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f) * v.z;
			return new Vector3(v.x / (h * aspect) * 0.5f + 0.5f, v.y / h * 0.5f + 0.5f, v.z);
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int[] triangles { get; set; } = new int[0];
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always true here; Unity reports whether the hardware can run the shader.
		/// </summary>
		public bool isSupported { get { return true; } }

		public static Shader Find(string name)
		{
			// Makes a new shader for any name, while Unity returns null for an unknown name and
			// the same shader for the same name.
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		readonly HashSet<string> m_Keywords = new HashSet<string>();
		internal readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		internal readonly Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
		readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader == null ? "" : shader.name;
		}

		public Shader shader { get; set; }

		/// <summary>
		/// Fixed at one here; in Unity it is the shader's pass count.
		/// </summary>
		public int passCount { get { return 1; } }

		public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
		public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }
		public void SetFloat(string name, float value) { m_Floats[name] = value; }
		public float GetFloat(string name) { float v; m_Floats.TryGetValue(name, out v); return v; }
		public void SetVector(string name, Vector4 value) { m_Vectors[name] = value; }
		public Vector4 GetVector(string name) { Vector4 v; m_Vectors.TryGetValue(name, out v); return v; }
		public void SetTexture(string name, Texture value) { m_Textures[name] = value; }
		public Texture GetTexture(string name) { Texture t; m_Textures.TryGetValue(name, out t); return t; }
		public bool SetPass(int pass) { return pass >= 0 && pass < passCount; }
	}

	public class Texture : Object
	{
		protected int m_Width, m_Height;

		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
		readonly Color[] m_Pixels;

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
		{
			m_Width = width;
			m_Height = height;
			m_Pixels = new Color[width * height];
		}

		/// <summary>How many times Apply has uploaded the pixels.</summary>
		public int appliedCount { get; private set; }

		public void SetPixel(int x, int y, Color color) { m_Pixels[y * m_Width + x] = color; }
		/// <summary>
		/// Coordinates outside the texture land on another row or fall outside the array here,
		/// while Unity clamps or repeats them according to the wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) { return m_Pixels[y * m_Width + x]; }
		public void Apply() { appliedCount++; }
	}

	public class RenderTexture : Texture
	{
		static readonly List<RenderTexture> s_Temporaries = new List<RenderTexture>();

		public RenderTexture(int width, int height, int depth)
		{
			m_Width = width;
			m_Height = height;
		}

		public static RenderTexture active { get; set; }

		/// <summary>The temporaries taken and not yet released.</summary>
		public static int temporaryCount { get { return s_Temporaries.Count; } }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
		{
			// Always a new texture here, while Unity may hand back a released one of matching
			// size.
			RenderTexture t = new RenderTexture(width, height, depthBuffer);
			s_Temporaries.Add(t);
			return t;
		}

		public static void ReleaseTemporary(RenderTexture temp)
		{
			s_Temporaries.Remove(temp);
		}
	}

	public static class Graphics
	{
		/// <summary>One blit: its textures, material and pass, and the material's vectors at that time.</summary>
		public sealed class BlitCall
		{
			public Texture source;
			public RenderTexture dest;
			public Material material;
			public int pass;
			public Dictionary<string, Vector4> vectors;
		}

		/// <summary>The blits asked for since the main camera's last frame began.</summary>
		public static readonly List<BlitCall> Blits = new List<BlitCall>();

		public static void Blit(Texture source, RenderTexture dest)
		{
			Blit(source, dest, null, -1);
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1)
		{
			Blits.Add(new BlitCall { source = source, dest = dest, material = mat, pass = pass, vectors = mat == null ? null : new Dictionary<string, Vector4>(mat.m_Vectors) });
		}
	}

	public static class GL
	{
		public const int QUADS = 7;
		public static void Begin(int mode) { }
		public static void End() { }
		public static void LoadIdentity() { }
		public static void LoadOrtho() { }
		public static void LoadProjectionMatrix(Matrix4x4 mat) { }
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void TexCoord2(float x, float y) { }
		public static void Vertex3(float x, float y, float z) { }
	}
}

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : MonoBehaviour
	{
		public virtual Color color { get; set; } = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; }
	}
}
