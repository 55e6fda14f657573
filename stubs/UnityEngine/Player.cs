// Stand-in for the rest of Unity 4's player API the game calls (Time, Screen, Input, GUI,
// Application, PlayerPrefs, Debug, WaitForSeconds) and for the Android bridge (AndroidJavaClass,
// AndroidJavaObject). Not Unity: the host sets the input and the screen; Android calls are printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android }
	public enum KeyCode { A, D, S, W }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode> (), pressed = new HashSet<KeyCode> ();
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains (key); }
	}

	public static class GUI
	{
		// The labels drawn in the last frame, and the one the host taps in this frame.
		public static List<string> labels = new List<string> ();
		public static string tapped;
		public static bool Button (Rect position, string text)
		{
			labels.Add (text);
			return text == tapped;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel;
		public static string loadedLevelName;
		// As in Unity, the new scene comes at the end of the frame.
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		public static void LoadLevel (int index) { LoadLevel (Engine.levels [index]); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// Kept in a file of lines "key<TAB>value"; Save writes it.
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static void Open (string file)
		{
			path = file;
			values.Clear ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file)) {
					int tab = line.IndexOf ('\t');
					if (tab > 0)
						values [line.Substring (0, tab)] = line.Substring (tab + 1);
				}
		}

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue)
		{
			int v;
			return values.ContainsKey (key) && int.TryParse (values [key], out v) ? v : defaultValue;
		}
		public static void SetInt (string key, int value) { values [key] = value.ToString (); }
		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> kv in values)
				lines.Add (kv.Key + "\t" + kv.Value);
			if (path != null)
				File.WriteAllLines (path, lines);
		}
	}

	// The native plug-ins are a tournament server and ad services, not rebuilt here: a call is
	// printed and answers nothing; their replies come through the host's "send" command.
	public class AndroidJavaObject : IDisposable
	{
		protected string className;
		public AndroidJavaObject (string className) { this.className = className; }
		public void Call (string methodName, params object[] args)
		{
			Console.WriteLine ("[android] " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
		public T CallStatic<T> (string methodName) where T : class
		{
			return methodName == "instance" ? new AndroidJavaObject (className) as T : null;
		}
	}
}
