using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    // Sepia tone is a great example on how to build a very simple effect
    [ExecuteInEditMode]
    [AddComponentMenu("Image Effects/Color Adjustments/Sepia Tone")]
    public class SepiaTone : ImageEffectBase
    {
        // Called by camera to apply image effect
        void OnRenderImage (RenderTexture source, RenderTexture destination)
        {
            // When the shader is unsupported, Start has already disabled this component, so this
            // Blit never runs in that case.
            Graphics.Blit (source, destination, material); // performs one pass of the shader on the source texture and renders it into the destination rendertexture
        }
    }
}
