using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Image effects run through OnRenderImage, which Unity calls only on components attached to a
    /// camera.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    [AddComponentMenu("")] // Hide in menu
    public class ImageEffectBase : MonoBehaviour
    {
        public Shader shader;

            // Called when start
            protected virtual void Start()
            {
                // Disable if we don't support image effects
                if (!SystemInfo.supportsImageEffects)
                {
                    // A disabled component gets no OnRenderImage, so frames are passed through
                    // unchanged.
                    enabled = false;
                    return;
                }

                // Disable if the shader is not supported
                if (!shader || !shader.isSupported)
                    enabled = false;
            }

            protected Material material
            {
                // Get material lazily
                get
                {
                    // Created on first use, so shader must already be assigned.
                    if (m_Material == null)
                    {
                        m_Material = new Material(shader);
                        // The material is not saved with the scene and not cleaned up
                        // automatically, so OnDisable destroys it.
                        m_Material.hideFlags = HideFlags.HideAndDontSave;
                    }
                    return m_Material;
                }
            }
            private Material m_Material;

            // When disabled
            protected virtual void OnDisable()
            {
                // Destroy material
                if (m_Material)
                    DestroyImmediate(m_Material);
            }
        }
    }
