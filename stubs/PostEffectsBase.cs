// Stand-in for the Unity Standard Assets image-effect base (outside code no registry serves),
// written from its callers: the support check, material creation from a shader, and turning an
// effect off when it cannot run.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class PostEffectsBase : MonoBehaviour
	{
		public bool isSupported = true;

		public virtual bool CheckResources()
		{
			return isSupported;
		}

		/// <summary>Every device here runs image effects; an effect that needs depth asks the camera for it.</summary>
		public bool CheckSupport(bool needDepth)
		{
			isSupported = true;
			if (needDepth)
			{
				GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
			}
			return isSupported;
		}

		/// <summary>
		/// A material for the shader: the given one while it still uses that shader, else a new one.
		/// A missing or unsupported shader gives null and marks the effect unsupported.
		/// </summary>
		public Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
		{
			if (s == null || !s.isSupported)
			{
				Debug.LogWarning("Missing or unsupported shader in " + GetType().Name);
				isSupported = false;
				return null;
			}
			if (m2Create != null && m2Create.shader == s)
			{
				return m2Create;
			}
			return new Material(s) { hideFlags = HideFlags.DontSave };
		}

		/// <summary>Turns the effect off.</summary>
		public void ReportAutoDisable()
		{
			Debug.LogWarning("The image effect " + GetType().Name + " is not supported here and turns itself off.");
			enabled = false;
		}
	}
}
