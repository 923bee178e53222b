// Does the Unity engine's part for one screen, on the stand-in in stubs/UnityEngine: builds the
// script and its objects as the scene would, seeds the prefs, calls Start once, then Update and
// OnGUI each frame, and prints what came of it.
using System;
using System.Globalization;
using UnityEngine;

MonoBehaviour script;
int frames = 1;
(float, float)? tap = null;
try {
	script = Scene.Build (args[0]);
	foreach (var arg in args[1..]) {
		var value = arg.Contains ('=') ? arg[(arg.IndexOf ('=') + 1)..] : "";
		switch (arg[..(arg.Length - value.Length)]) {
			case "width=": Screen.width = int.Parse (value); break;
			case "height=": Screen.height = int.Parse (value); break;
			case "bt=": case "lt=": PlayerPrefs.SetFloat (arg[..2], float.Parse (value, CultureInfo.InvariantCulture)); break;
			case "pi=": PlayerPrefs.SetInt ("pi", int.Parse (value)); break;
			case "frames=": frames = int.Parse (value); break;
			case "tap=": var xy = value.Split (','); tap = (float.Parse (xy[0], CultureInfo.InvariantCulture), float.Parse (xy[1], CultureInfo.InvariantCulture)); break;
			case "escape": Input.held.Add (KeyCode.Escape); break;
			default: throw new FormatException (arg);
		}
	}
} catch (Exception e) when (e is FormatException or IndexOutOfRangeException or ArgumentException) {
	Console.Error.WriteLine ("usage: dotnet run --project example -- choosingscript|gameover [width=N] [height=N] [bt=S] [lt=S] [pi=N] [frames=N] [tap=X,Y] [escape]");
	return 1;
}
Scene.Run (script, frames, tap);
foreach (var f in script.GetType ().GetFields ()) {
	switch (f.GetValue (script)) {
		case GUIText t: Console.WriteLine ($"{f.Name}: \"{t.text}\" size {t.fontSize}"); break;
		case GUIStyle s when s.fontSize > 0: Console.WriteLine ($"{f.Name}: size {s.fontSize}"); break;
		case GameObject g: Console.WriteLine ($"{f.Name} shown: {g.activeSelf}"); break;
		case AudioSource a: Console.WriteLine ($"{f.Name} playing: {a.isPlaying}"); break;
	}
}
if (script is gameover over)
	Console.WriteLine ($"retry colour (white 1, black 0): {over.texted1.normal.textColor.r:0.##}");
foreach (var r in GUI.boxes)
	Console.WriteLine ($"lock box at x={r.x:0.#} y={r.y:0.#} w={r.width:0.#} h={r.height:0.#}");
Console.WriteLine ($"saved pi: {PlayerPrefs.GetInt ("pi")}");
Console.WriteLine ($"level loaded: {Application.loadedLevelName ?? "none"}");
Console.WriteLine ($"URL opened: {Application.openedURL ?? "none"}");
return 0;

public static class Scene {
	// Creates the screen's script with every UnityEngine object that it reads, as the scene wires them.
	public static MonoBehaviour Build (string screen) {
		MonoBehaviour script = screen switch { "choosingscript" => new choosingscript (), "gameover" => new gameover (), _ => throw new ArgumentException (screen) };
		foreach (var f in script.GetType ().GetFields ())
			if (f.FieldType.Namespace == "UnityEngine" && f.FieldType.IsClass && f.FieldType != typeof (PlayerPrefs))
				f.SetValue (script, Activator.CreateInstance (f.FieldType));
		return script;
	}

	// Start once, then Update and OnGUI for each frame at 1/60 s; the tap falls in the last OnGUI.
	public static void Run (MonoBehaviour script, int frames = 1, (float, float)? tap = null) {
		Time.deltaTime = 1 / 60f;
		script.SendMessage ("Start");
		for (int i = 1; i <= frames; i++) {
			script.SendMessage ("Update");
			GUI.boxes.Clear ();
			GUI.tap = i == frames ? tap : null;
			script.SendMessage ("OnGUI");
		}
	}
}
