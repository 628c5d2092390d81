// A plain stand-in for the Unity engine: sound, particles, resources and the GUI. Nothing is heard
// or drawn: what a player would see or hear is printed, and GUI labels are kept for the host.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class Font : Object
	{
	}

	public class GUIText : Component
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool loop;

		public float volume = 1f;

		public float pitch = 1f;

		public void Play()
		{
			Engine.Log(FormattableString.Invariant($"sound {clip.name} at {transform.position} volume {volume:F2}") + (loop ? ", looped" : string.Empty));
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
		{
			Engine.Log(FormattableString.Invariant($"sound {clip.name} at {position} volume {volume:F2}"));
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Engine.Log(name + " played at " + transform.position);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/path.wav as a clip or Resources/path.png as a texture beside the program.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".wav"))
			{
				return new AudioClip { name = path };
			}
			if (!File.Exists(file + ".png"))
			{
				return null;
			}
			byte[] png = File.ReadAllBytes(file + ".png");
			return new Texture { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;

		public int fontSize;

		public GUIStyleState normal = new GUIStyleState();

		public static GUIStyle none
		{
			get { return new GUIStyle(); }
		}
	}

	public static class GUI
	{
		public static Color color;

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Labels.Add(new GUILabel { text = text, alpha = color.a });
		}
	}

	/// <summary>
	/// A label drawn in the last frame, for the host to show.
	/// </summary>
	public class GUILabel
	{
		public string text;

		public float alpha;
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}
}
