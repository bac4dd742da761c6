// Stand-in for the Unity engine's immediate GUI, assets, audio and rendering (UnityEngine): what
// is drawn is recorded for the host to print, assets are blank placeholders with a name, and
// audio keeps its state only, with no sound device.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>The host's click of this frame, in pixels from the top left.</summary>
		public static Vector2? click;
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text, style);
			return click.HasValue && position.Contains(click.Value);
		}

		public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text, style);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => drawn.Add($"Texture {image?.name} {position}");
		static void Draw(string kind, Rect position, string text, GUIStyle style) => drawn.Add($"{kind} \"{text}\" {style.normal.textColor} {position}");
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public enum TextAnchor { MiddleLeft, MiddleCenter }

	public enum ScaleMode { ScaleToFit }

	public enum HideFlags { None, HideAndDontSave = 61 }

	public class Font : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class RenderTexture : Texture { }

	public class AudioClip : Object { }

	public class Shader : Object
	{
		public bool isSupported = true;
	}

	public class Material : Object
	{
		public Shader shader;
		public Material(Shader shader) => this.shader = shader;
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects = true;
	}

	public static class Graphics
	{
		/// <summary>The shaders drawn through this frame.</summary>
		public static readonly List<string> drawn = new List<string>();
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) => drawn.Add(mat.shader.name);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}
}
