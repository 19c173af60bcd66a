// Stand-in for the engine (Unity 4 scripting API): value types and the static services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Space }
	public enum SystemLanguage { Chinese, English, French, German, Italian, Polish, Portuguese, Spanish }

	public struct Touch
	{
		public Vector3 position;
		public TouchPhase phase;
	}

	/// <summary>What the host's device gives: see Host.</summary>
	public static class Input
	{
		public static int touchCount { get { return Host.touches.Length; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static Vector3 acceleration { get { return Host.tilt; } }
		public static Vector3 mousePosition { get { return Host.mouse; } }
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class Time
	{
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720 here, while Unity reports the real display size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		/// <summary>Host loads it at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pending = name; }
	}

	/// <summary>Kept in a file in the working folder, which the next start reads.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs;

		private static Dictionary<string, string> Prefs()
		{
			if (prefs == null)
				prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			return prefs;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Prefs().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) { Prefs()[key] = value; }
		public static void Save() { File.WriteAllLines(file, Prefs().Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 1, so every run draws the same sequence, whereas Unity seeds its Random
		/// differently at each start.
		/// </summary>
		internal static System.Random next = new System.Random(1);

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return next.Next(min, max); }
		/// <summary>
		/// The maximum is excluded here as well, since NextDouble stays below 1, whereas Unity's
		/// float Range can return the maximum.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)next.NextDouble() * (max - min); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}
}
