// Stand-in for the SimplePixelizer image effect (outside code no registry serves), written from its
// caller PostEffectManager: draws the image through a smaller texture, in blocks of pixelSize.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class SimplePixelizer : MonoBehaviour
{
	public int pixelSize = 8;

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		var small = RenderTexture.GetTemporary(source.width / pixelSize, source.height / pixelSize, 0);
		small.filterMode = FilterMode.Point;
		Graphics.Blit(source, small);
		Graphics.Blit(small, destination);
		RenderTexture.ReleaseTemporary(small);
	}
}
