// Stand-in for the Colorful contrast-vignette image effect (outside code no registry serves),
// written from its caller PostEffectManager: darkens the image's edges around a centre.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CC_ContrastVignette : MonoBehaviour
{
	public Vector2 center = new Vector2(0.5f, 0.5f);
	public Color color = Color.black;
	public float sharpness = 32f;
	public float darkness = 28f;

	private Material material;

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (material == null)
		{
			material = new Material(Shader.Find("Hidden/CC_ContrastVignette"));
		}
		material.SetVector("_Data", new Vector4(center.x, center.y, sharpness * 0.01f, darkness * 0.02f));
		material.SetVector("_Color", new Vector4(color.r, color.g, color.b, color.a));
		Graphics.Blit(source, destination, material);
	}
}
