// Stand-in for the Unity engine (UnityEngine): input, screen, time, the application, saved prefs, 3D ray casts and the
// immediate-mode GUI, as far as the scripts use them. The start and the tests set the input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { Escape, Mouse0 }
	public enum ScreenOrientation { Unknown, LandscapeLeft }

	public static class Input
	{
		// Set by the host: the mouse (a touch on a phone), buttons held, and what went down or up this frame.
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static bool mouseDown;
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButton(int button) { return button == 0 && (mouseHeld || mouseDown); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Mouse0 && GetMouseButton(0); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }

		internal static void EndFrame() { mouseDown = false; keysUp.Clear(); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.Unknown;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Loop.RequestLevel(index); }
		public static void Quit() { Loop.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	// Kept in a file, so that what one run saves the next run loads.
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "castle-defence", "playerprefs.txt");
		static Dictionary<string, string> values;

		static Dictionary<string, string> All()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
			return values;
		}
		public static void Reload() { values = null; }
		public static bool HasKey(string key) { return All().ContainsKey(key); }
		public static float GetFloat(string key) { string v; return All().TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f; }
		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static void SetFloat(string key, float value) { All()[key] = value.ToString("R", CultureInfo.InvariantCulture); Save(); }
		public static void SetInt(string key, int value) { All()[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in All()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Physics
	{
		// Hits the nearest active 3D box collider that holds the ray's x, y; 2D colliders are not hit.
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (BoxCollider c in Object.FindObjectsOfType<BoxCollider>())
			{
				Bounds b = c.bounds;
				if (!c.enabled || ray.origin.x < b.min.x || ray.origin.x > b.max.x || ray.origin.y < b.min.y || ray.origin.y > b.max.y) continue;
				float d = b.min.z - ray.origin.z;
				if (d < best && d <= distance) { best = d; hit.collider = c; hit.point = new Vector3(ray.origin.x, ray.origin.y, b.min.z); }
			}
			return hit.collider != null;
		}
	}

	public static class GUI
	{
		// The label the host presses for one frame.
		public static string pressed;
		public static bool Button(Rect position, string text) { return text == pressed; }
		internal static void EndFrame() { pressed = null; }
	}
}
