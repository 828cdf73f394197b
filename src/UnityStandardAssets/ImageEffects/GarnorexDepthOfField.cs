/*
 * A depth-of-field image effect. Pass 0 writes circle-of-confusion data into the source frame,
 * based on Camera.main's depth and a focal point along its forward axis. Pass 1 blurs the result
 * into the destination. If CheckResources fails, the frame is copied unchanged.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class GarnorexDepthOfField : PostEffectsBase
	{
		private Shader _shader;

		private Material _material;

		[SerializeField]
		private float _focalLength = 4f;

		[SerializeField]
		private float _focalSize = 1.2f;

		[SerializeField]
		private float _aperture = 1.6f;

		[SerializeField]
		private int _samplingShift = 1;

		[SerializeField]
		public float blurSize = 1f;

		public override bool CheckResources()
		{
			base.CheckSupport(false);
			this._shader = Resources.Load<Shader>("Shader/post_effect/depth_of_field");
			this._material = base.CheckShaderAndCreateMaterial(this._shader, this._material);
			if (!base.isSupported)
			{
				base.ReportAutoDisable();
			}
			return base.isSupported;
		}

		/// <summary>
		/// Clamps aperture to at least 0 and focal size to 0..2, and keeps the clamped values. It
		/// turns depth texture mode on for Camera.main on every call. The focal point's viewport z
		/// is divided by the clip range: with near 0.3, far 1000 and focal length 4, the point lies
		/// 3.7 ahead, giving about 3.7 / 999.7 ≈ 0.0037. The blit writes back into the same texture
		/// it reads.
		/// </summary>
		private void WriteCoc(RenderTexture fromTo)
		{
			if (this._aperture < 0f)
			{
				this._aperture = 0f;
			}
			this._focalSize = Mathf.Clamp(this._focalSize, 0f, 2f);
			Camera main = Camera.main;
			main.depthTextureMode = DepthTextureMode.Depth;
			Vector3 focalPoint = main.WorldToViewportPoint((this._focalLength - main.nearClipPlane) * main.transform.forward + main.transform.position);
			float focalDistance01 = focalPoint.z / (main.farClipPlane - main.nearClipPlane);
			this._material.SetVector("_CurveParams", new Vector4(1f, this._focalSize, this._aperture, focalDistance01));
			Graphics.Blit(fromTo, fromTo, this._material, 0);
		}

		private void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			if (!this.CheckResources())
			{
				Graphics.Blit(source, destination);
				return;
			}
			if (this._samplingShift < 1)
			{
				this._samplingShift = 1;
			}
			this.WriteCoc(source);
			// The blur pass reads the source, which WriteCoc has just updated, so the call order
			// matters.
			this._material.SetFloat("_BlurSize", this.blurSize);
			Graphics.Blit(source, destination, this._material, 1);
		}
	}
}
