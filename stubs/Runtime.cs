// Stand-in for Unity's runtime services: time, input, screen, application, scenes, quality, audio,
// logging, PlayerPrefs (kept in a file that the host names) and WWW.EscapeURL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>Frames a second: the target frame rate, 60 where none is set.</summary>
		internal static int frameRate => Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;

		/// <summary>Scaled seconds a frame.</summary>
		public static float deltaTime => timeScale / frameRate;

		/// <summary>
		/// Unity measures frame time; here each frame adds exactly timeScale / frameRate, so 1/60 s
		/// at scale 1 with no target rate.
		/// </summary>
		public static float time => (float)Engine.Now;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Backspace, Escape, Menu, Mouse0 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches => current;

		public static int touchCount => current.Length;

		public static Touch GetTouch(int index) => current[index];

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetKeyUp(KeyCode key) => released.Contains(key);

		internal static void Clear()
		{
			current = new Touch[0];
			held.Clear();
			released.Clear();
		}
	}

	/// <summary>A phone held upright.</summary>
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1080 by 1920, where Unity reports the device's real screen.
		/// </summary>
		public static int width => 1080;
		public static int height => 1920;
	}

	public enum RuntimePlatform { Android, WP8Player }

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static int targetFrameRate = -1;

		public static void OpenURL(string url) => Engine.Log("OpenURL " + url);

		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Log("Quit");
		}

		public static void LoadLevel(int index)
		{
			Engine.Log("LoadLevel " + index);
			Engine.Pending = index;
		}

		public static void LoadLevel(string name)
		{
			Engine.Log("LoadLevel " + name);
			Engine.Pending = Array.IndexOf(Engine.SceneNames, name);
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;

		/// <summary>
		/// Only logs the level; unlike Unity, no quality setting changes.
		/// </summary>
		public static void SetQualityLevel(int level) => Engine.Log("Quality level " + level);
	}

	public static class AudioListener
	{
		static bool paused;

		public static bool pause
		{
			get => paused;
			set { paused = value; Engine.Log("Audio " + (value ? "paused" : "playing")); }
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log("Log: " + message);
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> values = new Dictionary<string, object>();

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path))
				return;
			foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
				values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
					: parts[0] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
		}

		/// <summary>
		/// Every Set rewrites the whole file, whereas Unity's PlayerPrefs writes to disk on Save or
		/// on quitting.
		/// </summary>
		static void Set(string key, object value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(v => (v.Value is int ? "i" : v.Value is float ? "f" : "s") + "\t" + v.Key
				+ "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
	}

	public class WWW
	{
		/// <summary>Form encoding: a space becomes +, other reserved characters %XX of their UTF-8 bytes.</summary>
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.Scene };

		public static void LoadScene(int index)
		{
			Engine.Log("LoadScene " + index);
			Engine.Pending = index;
		}
	}
}
