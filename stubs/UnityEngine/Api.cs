// Engine stand-in: the engine's static services (time, scenes, input, GUI, screen, preferences,
// log, maths, resources) and its value types, plain: nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time => (float)Host.time;
		public static float realtimeSinceStartup => (float)Host.realtime;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer here, where Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		// The load happens at the end of the frame.
		public static void LoadLevel(string name) => Host.levelToLoad = name;

		public static void OpenURL(string url) => Console.WriteLine("open url: " + url);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Host.Quitting = true;
		}
	}

	public static class Input
	{
		public static int touchCount => Host.tapped ? 1 : 0;
		/// <summary>
		/// The index is ignored and the phase is always Began, unlike Unity's real touches.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began };
		public static bool GetKeyUp(KeyCode key) => Host.keyUp == key;
	}

	public struct Touch { public TouchPhase phase; }

	public class GUIStyle { public static readonly GUIStyle none = new GUIStyle(); }

	public static class GUI
	{
		public static int depth;
		public static Color color = new Color(1, 1, 1, 1);

		/// <summary>
		/// Draws nothing in this stub, unlike Unity.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }

		// True in the frame of a tap inside the button.
		public static bool Button(Rect position, string text, GUIStyle style) =>
			Host.tapped && position.x <= Screen.width / 2f && Screen.width / 2f < position.x + position.width
			&& position.y <= Screen.height / 2f && Screen.height / 2f < position.y + position.height;
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held only in memory and cleared by each new game, where Unity keeps them on disk.
		/// </summary>
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class AudioListener { public static float volume = 1; }

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
		public static float Floor(float f) => (float)Math.Floor(f);

		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp(t, 0, 1);
			t = t * t * (3 - 2 * t);
			return from + (to - from) * t;
		}
	}

	// Loads Resources/NAME.txt beside the program as a text asset.
	public static class Resources
	{
		/// <summary>
		/// A missing file throws here, where Unity's Resources.Load gives null.
		/// </summary>
		public static Object Load(string path) =>
			new TextAsset { name = path, text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")) };
	}

	public class TextAsset : Object { public string text; }
	public class Texture : Object { }
	/// <summary>
	/// The size is ignored here; Unity makes a texture of that size.
	/// </summary>
	public class Texture2D : Texture { public Texture2D(int width, int height) { } }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static readonly Quaternion identity = new Quaternion(); }

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct LayerMask { public int value; }

	[Flags] public enum HideFlags { None = 0, HideInHierarchy = 1, NotEditable = 8 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute { public AddComponentMenuAttribute(string menuName) { } }
}
