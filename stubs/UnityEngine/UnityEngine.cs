// A stand-in for Unity's engine (UnityEngine), only the members that the scripts, the player and the tests use.
// No renderer: a transform only keeps its angles, and the GUI is drawn as text.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GUIStyle {}

	public class Texture2D {}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString () { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public class Transform {
		public Vector3 eulerAngles;
		/// <summary>
		/// Angles are only summed and never wrapped, unlike Unity, which keeps eulerAngles between
		/// 0 and 360.
		/// </summary>
		public void Rotate (Vector3 eulers) {
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public class MonoBehaviour {
		public Transform transform = new Transform();
		// Calls the script's own method of that name, as the engine calls Start, Update and OnGUI.
		public void SendMessage (string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public static class Screen {
		public const int width = 1280;
		public const int height = 720;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// These are kept in memory only, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey (string key) { return ints.ContainsKey(key); }
		public static int GetInt (string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void OpenURL (string url) { System.Console.WriteLine("OpenURL: would open " + url + "; nothing is fetched"); }
	}

	public static class GUI {
		// The controls drawn in this frame, a line each, and the point clicked in it.
		public static List<string> drawn = new List<string>();
		public static Vector3? click;
		public static void Box (Rect position, string text, GUIStyle style) { drawn.Add("Box \"" + text + "\" " + position); }
		public static bool Button (Rect position, string text, GUIStyle style) { return Button("Button \"" + text + "\" ", position); }
		public static bool Button (Rect position, Texture2D image, GUIStyle style) { return Button("Button (image) ", position); }
		static bool Button (string line, Rect position) {
			drawn.Add(line + position);
			return click.HasValue && position.Contains(click.Value);
		}
	}
}
