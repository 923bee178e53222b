// A plain stand-in for the Unity engine: only the members that the scripts in src/ use, plus what
// the host side (example/, tests/) needs to drive and read them. Not Unity itself.
using System.Collections.Generic;

namespace UnityEngine {

public class MonoBehaviour {
	// Calls the script's own method of that name, private as it is, as the engine does.
	public void SendMessage (string method) =>
		GetType ().GetMethod (method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke (this, null);
}

public class PlayerPrefs {
	static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();
	public static float GetFloat (string key) => prefs.TryGetValue (key, out var v) && v is float f ? f : 0;
	public static int GetInt (string key) => prefs.TryGetValue (key, out var v) && v is int i ? i : 0;
	public static void SetFloat (string key, float value) => prefs[key] = value;
	public static void SetInt (string key, int value) => prefs[key] = value;
	public static void DeleteAll () => prefs.Clear ();
}

public class GameObject {
	public bool activeSelf;
	public void SetActive (bool value) => activeSelf = value;
}

public class AudioSource {
	public bool playOnAwake, isPlaying;
	public void Play () => isPlaying = true;
}

public class GUIText {
	public string text;
	public int fontSize;
}

public class GUIStyleState {
	public Color textColor;
}

public class GUIStyle {
	public int fontSize;
	public GUIStyleState normal = new GUIStyleState ();
}

public struct Rect {
	public float x, y, width, height;
	public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains (float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
}

public struct Color {
	public float r, g, b, a;
	public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static Color white => new Color (1, 1, 1);
	public static Color black => new Color (0, 0, 0);
	public static Color Lerp (Color from, Color to, float t) {
		t = System.Math.Clamp (t, 0f, 1f);
		return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
	}
}

public static class GUI {
	// The tap of this frame, in GUI pixels from the top left; set by the host side.
	public static (float x, float y)? tap;
	public static readonly List<Rect> boxes = new List<Rect> ();
	public static void Box (Rect position, string text, GUIStyle style) => boxes.Add (position);
	public static bool Button (Rect position, string text, GUIStyle style) => tap is var (x, y) && position.Contains (x, y);
}

public static class Screen {
	public static int width = 800, height = 480;
}

public enum KeyCode { Escape }

public static class Input {
	public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
	public static bool GetKey (KeyCode key) => held.Contains (key);
}

public static class Time {
	public static float deltaTime;
}

public static class Application {
	public static string loadedLevelName, openedURL;
	public static void LoadLevel (string name) => loadedLevelName = name;
	public static void OpenURL (string url) => openedURL = url;
}
}
