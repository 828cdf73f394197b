/*
 * A bloom image effect. It copies the frame into a quarter-size buffer with shader pass 2. Each
 * blur iteration then runs pass 3 once vertically and once horizontally. Pass 1 combines the
 * blurred buffer with the full frame using threshold and intensity. Each temporary buffer is
 * released once the next pass has read it. If CheckResources fails, the frame is copied unchanged.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class GarnorexBloom : PostEffectsBase
	{
		private Shader fastBloomShader;

		private Material fastBloomMaterial;

		[Range(0f, 1.5f)]
		public float threshold = 0.385f;

		[Range(0f, 10f)]
		public float intensity = 0.54f;

		[Range(0.25f, 5.5f)]
		public float blurSize = 2.6f;

		[Range(1f, 4f)]
		public int blurIterations = 1;

		/// <summary>
		/// Loads the shader on every call, and OnRenderImage calls this every frame. It returns
		/// isSupported so the caller can fall back to a plain copy.
		/// </summary>
		public override bool CheckResources()
		{
			base.CheckSupport(false);
			this.fastBloomShader = Resources.Load<Shader>("Shader/post_effect/bloom");
			this.fastBloomMaterial = base.CheckShaderAndCreateMaterial(this.fastBloomShader, this.fastBloomMaterial);
			if (!base.isSupported)
			{
				base.ReportAutoDisable();
			}
			return base.isSupported;
		}

		/// <summary>
		/// Destroys the material CheckResources created, so it does not outlive the component while
		/// disabled.
		/// </summary>
		private void OnDisable()
		{
			if (this.fastBloomMaterial)
			{
				UnityEngine.Object.DestroyImmediate(this.fastBloomMaterial);
			}
		}

		private void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			if (!this.CheckResources())
			{
				Graphics.Blit(source, destination);
				return;
			}
			// Quarter resolution: a 1920x1080 source gives 480x270 buffers.
			int width = source.width / 4;
			int height = source.height / 4;
			float aspect = (float)source.width / source.height;
			// Equals 1/512; it turns blurSize into a UV offset.
			float offsetScale = 0.001953125f;
			RenderTexture temporary = RenderTexture.GetTemporary(width, height, 0);
			Graphics.Blit(source, temporary, this.fastBloomMaterial, 2);
			for (int i = 0; i < this.blurIterations; i++)
			{
				// The spread grows by 25% per iteration: with blurSize 2.6, i = 0 gives 2.6 and i
				// = 1 gives 3.25. The horizontal offset is divided by aspect so both directions
				// cover about the same number of pixels; at 16:9, 2.6 gives about 0.00286 against
				// 0.00508 vertically.
				float spread = (1f + i * 0.25f) * this.blurSize;
				RenderTexture temporary2 = RenderTexture.GetTemporary(width, height, 0);
				this.fastBloomMaterial.SetVector("_Offset", new Vector4(0f, spread * offsetScale, 0f, 0f));
				Graphics.Blit(temporary, temporary2, this.fastBloomMaterial, 3);
				RenderTexture.ReleaseTemporary(temporary);
				temporary = temporary2;
				temporary2 = RenderTexture.GetTemporary(width, height, 0);
				this.fastBloomMaterial.SetVector("_Offset", new Vector4(spread / aspect * offsetScale, 0f, 0f, 0f));
				Graphics.Blit(temporary, temporary2, this.fastBloomMaterial, 3);
				RenderTexture.ReleaseTemporary(temporary);
				temporary = temporary2;
			}
			this.fastBloomMaterial.SetFloat("_Intensity", this.intensity);
			this.fastBloomMaterial.SetFloat("_Threshold", this.threshold);
			this.fastBloomMaterial.SetTexture("_ColorBuffer", temporary);
			Graphics.Blit(source, destination, this.fastBloomMaterial, 1);
			// Released only after the final blit, because that pass reads it as _ColorBuffer.
			RenderTexture.ReleaseTemporary(temporary);
		}
	}
}
