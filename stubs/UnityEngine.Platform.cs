// Stand-in for the Unity engine's platform services (namespace UnityEngine), not the engine itself:
// time, input, the application, the screen and saved prefs, with the members that the game's scripts
// call and the few setters that the start needs to drive them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Game time is scaled by timeScale.</summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>The phone's tilt; the start sets it.</summary>
		public static Vector3 acceleration { get; set; }

		public static bool GetKeyDown (KeyCode key) => down.Contains(key);

		public static float GetAxis (string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		/// <summary>The start's: the key is down in the next frame only.</summary>
		public static void PressKey (KeyCode key) => down.Add(key);

		/// <summary>The start's: the axis keeps this value until set again.</summary>
		public static void SetAxis (string axisName, float value) => axes[axisName] = value;

		internal static void EndFrame () => down.Clear();

		internal static void Reset ()
		{
			down.Clear();
			axes.Clear();
			acceleration = new Vector3();
		}
	}

	public static class Application
	{
		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel (string name) => Engine.levelToLoad = name;

		public static void Quit () => Engine.quit = true;
	}

	public static class Screen
	{
		public static int width { get; private set; }

		public static int height { get; private set; }

		public static bool fullScreen { get; private set; }

		public static int sleepTimeout { get; set; }

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>A key never set reads 0. Kept in memory, and in a file once the start opens one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>The start's: drops the values held, then keeps them in this file (null: in memory only),
		/// reading what it already holds.</summary>
		public static void Open (string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path)) return;
			foreach (string[] line in File.ReadAllLines(path).Select(line => line.Split('\t')))
			{
				values[line[0]] = line[1] == "float" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)int.Parse(line[2], CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt (string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;

		public static float GetFloat (string key) => values.TryGetValue(key, out object value) && value is float number ? number : 0;

		public static void SetInt (string key, int value) => Set(key, value);

		public static void SetFloat (string key, float value) => Set(key, value);

		static void Set (string key, object value)
		{
			values[key] = value;
			if (file == null) return;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + (pair.Value is float ? "float" : "int") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}
	}
}
