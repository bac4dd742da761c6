// Stand-ins for the Standard Assets image effects Grayscale and Blur: each draws the frame through
// the material of its shader, as src's SepiaTone does.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : ImageEffectBase
	{
		void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination, material);
	}

	public class Blur : ImageEffectBase
	{
		void OnRenderImage(RenderTexture source, RenderTexture destination) => Graphics.Blit(source, destination, material);
	}
}
