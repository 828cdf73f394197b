// Stand-in for the Colorful radial-blur image effect (outside code no registry serves), written
// from its caller PostEffectManager: blurs outwards from the centre by amount; 0 leaves the image.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CC_RadialBlur : MonoBehaviour
{
	public float amount = 0.1f;
	public Vector2 center = new Vector2(0.5f, 0.5f);

	private Material material;

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (amount == 0f)
		{
			Graphics.Blit(source, destination);
			return;
		}
		if (material == null)
		{
			material = new Material(Shader.Find("Hidden/CC_RadialBlur"));
		}
		material.SetFloat("_Amount", amount);
		material.SetVector("_Center", new Vector4(center.x, center.y, 0f, 0f));
		Graphics.Blit(source, destination, material);
	}
}
