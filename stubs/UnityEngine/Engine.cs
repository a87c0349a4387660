// Stand-in for Unity's engine (UnityEngine): time, screen, input, GUI, application, saved
// preferences, resources and the log. Input comes from the host; what is drawn is recorded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetKey(string name) { return Host.Held.Contains(name) || Host.Pressed.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return Host.Pressed.Contains(key.ToString().ToLowerInvariant()); }
		public static int touchCount { get { return Host.Touches.Count; } }
		public static Touch GetTouch(int index) { return new Touch { position = Host.Touches[index] }; }

		// The default input axes: the arrow keys (or a, d, w, s) give -1, 0 or 1.
		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal") return Key("right", "d") - Key("left", "a");
			if (axisName == "Vertical") return Key("up", "w") - Key("down", "s");
			return 0;
		}

		static int Key(string arrow, string letter) { return GetKey(arrow) || GetKey(letter) ? 1 : 0; }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	// Each OnGUI pass records what it drew; a button is pressed in the pass whose click lies in it.
	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void DrawTexture(Rect position, Texture image) { Host.Drawn.Add(new Drawing(image == null ? "null" : image.name, position)); }
		public static void Label(Rect position, string text) { Host.Drawn.Add(new Drawing(text, position)); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image) { DrawTexture(position, image); return Button(position, ""); }
		public static bool Button(Rect position, string text)
		{
			// Unity reports a click when the mouse is released over the button; here a pending
			// click fires the first button containing it and is then spent.
			if (Host.Click == null || !position.Contains(Host.Click.Value)) return false;
			Host.Click = null;
			return true;
		}
	}

	public struct Drawing
	{
		public string text;
		public Rect rect;
		public Drawing(string text, Rect rect) { this.text = text; this.rect = rect; }
		public override string ToString() { return text + " " + rect; }
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Does nothing here, so rects drawn after it are recorded unrotated; Unity rotates
		/// GUI.matrix.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(int index) { Load(index < Host.Scenes.Length ? Host.Scenes[index] : index.ToString(), index); }
		public static void LoadLevel(string name) { Load(name, Array.IndexOf(Host.Scenes, name)); }

		static void Load(string name, int index)
		{
			Host.pendingLoad = name;
			Host.pendingIndex = index;
		}

		public static void OpenURL(string url)
		{
			Host.Opened.Add(url);
			Console.WriteLine("Open URL: " + url);
		}

		public static void Quit()
		{
			Host.Quit = true;
			Console.WriteLine("Quit");
		}
	}

	// Typed keys kept in a file, so that progress outlasts the program.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Save(); }

		internal static Dictionary<string, object> All
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(Host.PrefsFile))
					foreach (string[] f in File.ReadAllLines(Host.PrefsFile).Select(l => l.Split('\t')).Where(f => f.Length == 3))
					{
						string value = Uri.UnescapeDataString(f[2]);
						prefs[Uri.UnescapeDataString(f[1])] = f[0] == "i" ? int.Parse(value) : f[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
					}
				return prefs;
			}
		}

		internal static void Forget() { prefs = null; }

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return All.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { All[key] = value; }
		public static void SetFloat(string key, float value) { All[key] = value; }
		public static void SetString(string key, string value) { All[key] = value; }
		public static bool HasKey(string key) { return All.ContainsKey(key); }

		public static void Save()
		{
			if (prefs == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Host.PrefsFile)));
			// Unlike Unity's platform store, each key is a tab-separated line: type letter (i, f
			// or s), escaped key, escaped value.
			File.WriteAllLines(Host.PrefsFile, prefs.Select(p => string.Join("\t",
				p.Value is int ? "i" : p.Value is float ? "f" : "s",
				Uri.EscapeDataString(p.Key),
				Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture)))));
		}
	}

	// The game's Resources folder, shipped beside the game's assembly.
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			// Only files directly in the folder match, and any non-.wav file becomes an empty
			// Texture2D; Unity loads the asset itself, subfolder paths included.
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
			if (file == null) return null;
			Object asset = Path.GetExtension(file) == ".wav" ? new AudioClip() : (Object)new Texture2D();
			asset.name = path;
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.Logs.Add(line);
			Console.WriteLine(line);
		}
		public static void Log(object message, Object context) { Log(message); }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class WWW
	{
		public string error;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
