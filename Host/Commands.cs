// Part of the host that stands in for the Unity player: the typed commands that play the user's
// taps, keys and touches and the native side's messages, and show what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Commands
{
	// Runs one command line; false after "quit".
	public static bool Run (string line)
	{
		List<string> a = Split (line);
		if (a.Count == 0)
			return true;
		// rest joins every word after the command word, so click and alert take a name with
		// spaces; for a one-word line GetRange(1, 0) gives an empty string.
		string rest = string.Join (" ", a.GetRange (1, a.Count - 1));
		try {
			switch (a [0]) {
			case "wait": Wait (F (a [1])); break;
			case "click": Click (rest); break;
			// hold reads its last word as seconds and every word before it as the name, so "hold
			// Fire 2" holds Fire for 2 seconds.
			case "hold": Hold (string.Join (" ", a.GetRange (1, a.Count - 2)), F (a [a.Count - 1])); break;
			case "key": Key (a [1], F (a [2])); break;
			// touch is a drag whose start and end are the same point, so every frame between Began
			// and Ended is Stationary.
			case "touch": Touch (new Vector2 (F (a [1]), F (a [2])), new Vector2 (F (a [1]), F (a [2])), F (a [3])); break;
			case "drag": Touch (new Vector2 (F (a [1]), F (a [2])), new Vector2 (F (a [3]), F (a [4])), F (a [5])); break;
			case "send": Send (a [1], a [2], a.Count > 3 ? a [3] : null); break;
			case "alert":
				// alert presses the named button of the open Android alert, then runs one frame so
				// the game can react to it.
				if (!EtceteraAndroid.Press (rest))
					Console.WriteLine ("no open alert has the button " + rest);
				Wait (0);
				break;
			case "pause": Engine.Broadcast ("OnApplicationPause", true); break;
			case "resume": Engine.Broadcast ("OnApplicationPause", false); break;
			case "screen": Screen (); break;
			case "where": Where (rest); break;
			case "quit": Engine.Broadcast ("OnApplicationQuit", null); return false;
			default: Console.WriteLine ("unknown command: " + a [0]); break;
			}
		} catch (Exception e) when (e is ArgumentOutOfRangeException || e is FormatException) {
			// Too few words raise ArgumentOutOfRangeException from the list indexer or GetRange,
			// and an unreadable number raises FormatException from F; either prints this and keeps
			// the host reading, while any other exception propagates.
			Console.WriteLine ("missing or wrong arguments: " + line);
		}
		return true;
	}

	// Runs the frames of that many seconds, at least one.
	static void Wait (float seconds)
	{
		// Game time runs at a fixed 30 frames a second: wait 0.5 runs 15 frames, and wait 0 still
		// runs one, which is why commands end with Wait(0).
		int frames = Math.Max (1, (int)Math.Round (seconds * 30));
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
	}

	static void Click (string name)
	{
		GameObject go = Find (name);
		if (go != null) {
			// A UIButton is tapped through its own Tap, which returns false when disabled; any
			// other object gets OnMouseDown and then OnMouseUp, and the single | sends both even
			// when the first finds no receiver.
			UIButton button = go.GetComponent<UIButton> ();
			if (button != null) {
				if (!button.Tap ())
					Console.WriteLine (name + " is disabled");
			} else if (!(Engine.Send (go, "OnMouseDown", null) | Engine.Send (go, "OnMouseUp", null)))
				Console.WriteLine (name + " is not a button");
		} else if (GUI.labels.Contains (name))
			GUI.tapped = name;
		else {
			Console.WriteLine ("no button named " + name);
			return;
		}
		// The tap is handled in this frame; GUI.tapped is cleared after it, so a GUI label reads
		// as tapped for exactly one frame.
		Wait (0);
		GUI.tapped = null;
	}

	static void Hold (string name, float seconds)
	{
		GameObject go = Find (name);
		if (go == null) {
			Console.WriteLine ("no object named " + name);
			return;
		}
		// The press spans the seconds of frames between OnMouseDown and OnMouseUp.
		Engine.Send (go, "OnMouseDown", null);
		Wait (seconds);
		Engine.Send (go, "OnMouseUp", null);
	}

	static void Key (string name, float seconds)
	{
		KeyCode key;
		if (!Enum.TryParse (name, true, out key)) {
			Console.WriteLine ("unknown key " + name);
			return;
		}
		// The key is in pressed for the first frame only and in held throughout; that first frame
		// counts toward the seconds, so "key Space 1" runs 1 + 29 frames, and 0 seconds still runs
		// two.
		Input.held.Add (key);
		Input.pressed.Add (key);
		Engine.Frame ();
		Input.pressed.Clear ();
		Wait (seconds - 1 / 30f);
		Input.held.Remove (key);
	}

	// A touch that goes from one screen point to another over the seconds, then lifts.
	static void Touch (Vector2 from, Vector2 to, float seconds)
	{
		// At least two frames, so every touch has a Began and an Ended frame; 0.5 seconds gives 15
		// frames at from + (to - from) * i / 14, reaching to on the last.
		int frames = Math.Max (2, (int)Math.Round (seconds * 30));
		for (int i = 0; i < frames; i++) {
			Vector2 position = from + (to - from) * ((float)i / (frames - 1));
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : from == to ? TouchPhase.Stationary : TouchPhase.Moved;
			Input.touches = new UnityEngine.Touch[] { new UnityEngine.Touch { position = position, phase = phase } };
			Input.mousePosition = position;
			Engine.Frame ();
		}
		// Emptying touches after the Ended frame means no touch is reported from here on.
		Input.touches = new UnityEngine.Touch[0];
	}

	static void Send (string name, string method, string arg)
	{
		// Unlike click, this uses GameObject.Find directly and passes the optional argument as a
		// string, as a native plugin's message arrives.
		GameObject go = GameObject.Find (name);
		if (go == null)
			Console.WriteLine ("no active object named " + name);
		else if (!Engine.Send (go, method, arg))
			Console.WriteLine (name + " has no method " + method);
		Wait (0);
	}

	static void Screen ()
	{
		Console.WriteLine ("scene: " + Application.loadedLevelName);
		List<GameObject> screens = new List<GameObject> ();
		foreach (string screen in Scenes.menuScreens)
			if (GameObject.Find (screen) != null)
				screens.Add (GameObject.Find (screen));
		// The nearest of the menu screens present tells which one the menu camera has moved to.
		GameObject at = Nearest (screens);
		if (at != null)
			Console.WriteLine ("screen: " + at.name);
		foreach (GameObject go in Engine.SceneObjects (true)) {
			TextMesh text = go.GetComponent<TextMesh> ();
			if (text != null && text.text != "")
				Console.WriteLine ("  " + go.name + ": " + text.text);
		}
	}

	static void Where (string name)
	{
		// Only the first exact name match is reported; the "#N" and "(Clone)" forms that click and
		// hold accept do not apply here.
		foreach (GameObject go in Engine.SceneObjects (false))
			if (go.name == name) {
				Transform t = go.transform;
				Console.WriteLine (name + ": position " + t.position + " rotation " + t.localEulerAngles + " scale " + t.localScale + " active " + go.activeInHierarchy);
				return;
			}
		Console.WriteLine ("no object named " + name);
	}

	// The active object of that name nearest the camera, or with "NAME#N" the N-th in the scene's
	// order; "(Clone)" may be left out.
	static GameObject Find (string name)
	{
		// "Zombie#2" becomes the name "Zombie" with index 2; hash > 0 keeps a name that starts
		// with '#', a suffix that is not a number leaves the whole name to match, and "#0" acts
		// like no suffix.
		int index = 0, hash = name.LastIndexOf ('#');
		if (hash > 0 && int.TryParse (name.Substring (hash + 1), out index))
			name = name.Substring (0, hash);
		List<GameObject> found = new List<GameObject> ();
		foreach (GameObject go in Engine.SceneObjects (true))
			if (go.name == name || go.name == name + "(Clone)")
				found.Add (go);
		// Indexes count from 1 in scene order; one past the matches gives null, which callers
		// report as no object.
		if (index > 0)
			return index <= found.Count ? found [index - 1] : null;
		return Nearest (found);
	}

	// The one nearest the camera, or the first when there is no camera.
	static GameObject Nearest (List<GameObject> found)
	{
		GameObject best = null;
		foreach (GameObject go in found)
			if (best == null || Camera.main != null && Vector3.Distance (go.transform.position, Camera.main.transform.position) < Vector3.Distance (best.transform.position, Camera.main.transform.position))
				best = go;
		return best;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float F (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	// Splits on spaces; double quotes keep a name with spaces together.
	static List<string> Split (string line)
	{
		List<string> parts = new List<string> ();
		string current = null;
		bool quoted = false;
		// A quote toggles quoting and is dropped, spaces outside quotes end a word, and runs of
		// spaces add nothing.
		foreach (char c in line.Trim ()) {
			if (c == '"')
				quoted = !quoted;
			else if (c == ' ' && !quoted) {
				if (current != null)
					parts.Add (current);
				current = null;
				continue;
			} else {
				current += c;
				continue;
			}
			// Reached only after a quote, this keeps an empty quoted pair "" as an empty argument.
			current = current ?? "";
		}
		if (current != null)
			parts.Add (current);
		return parts;
	}
}
