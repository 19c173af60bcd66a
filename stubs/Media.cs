// Stand-in for the engine (Unity 4 scripting API): camera, looks, sound and GUI. Nothing is
// rendered or heard: each keeps the state the scripts give it, for the host to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main { get { return Host.Objects<Camera>().FirstOrDefault(); } }

		/// <summary>The ray starts at the screen point; colliders are hit on the screen.</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) { }
	}

	public class Font : Object { }
	public class Texture : Object { }
	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		public int width, height;
		private Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
		public void Apply() { }

		/// <summary>Nothing is rendered: the screen read is black. As in the engine, the screen
		/// can be read only once the frame is drawn.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			if (!Host.frameDrawn) throw new InvalidOperationException("ReadPixels outside the drawn frame");
			for (int y = 0; y < source.height; y++)
				for (int x = 0; x < source.width; x++)
					SetPixel(destX + x, destY + y, new Color(0, 0, 0));
		}

		/// <summary>An RGB PNG, rows from the top as PNG wants them.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream data = new MemoryStream();
			using (ZLibStream z = new ZLibStream(data, CompressionLevel.Fastest, true))
				for (int y = height - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					for (int x = 0; x < width; x++)
					{
						Color c = GetPixel(x, y);
						z.Write(new[] { (byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255) });
					}
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", Big(width).Concat(Big(height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
			Chunk(png, "IDAT", data.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static byte[] Big(uint n) { return new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n }; }
		private static byte[] Big(int n) { return Big((uint)n); }

		private static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] body = type.Select(ch => (byte)ch).Concat(data).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
			}
			png.Write(Big(data.Length));
			png.Write(body);
			png.Write(Big(~crc));
		}
	}

	/// <summary>Hit where the host put it on the screen: screenRect is not the engine's.</summary>
	public class GUIElement : Component
	{
		public Rect screenRect;
		public bool HitTest(Vector3 screenPosition) { return screenRect.Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIContent
	{
		public static GUIContent none { get { return new GUIContent(); } }
		public string text = "";
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
	}

	/// <summary>Keeps what was drawn in this frame, so the host can read it.</summary>
	public static class GUI
	{
		public struct Drawn
		{
			public Rect position;
			public string text;
			public Color color;
		}

		public static GUISkin skin = new GUISkin();
		public static List<Drawn> drawn = new List<Drawn>();

		public static void Box(Rect position, GUIContent content)
		{
			Texture2D back = skin.box.normal.background;
			drawn.Add(new Drawn { position = position, text = content.text, color = back == null ? default(Color) : back.GetPixel(0, 0) });
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawn { position = position, text = text, color = style.normal.textColor });
		}
	}
}
