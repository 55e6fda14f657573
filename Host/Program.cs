// The host: stands in for the Unity player. It starts the game from a scene, then reads commands
// from standard input, one a line, and runs game time only while a command waits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : Scenes.names [0], Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"));
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (!Commands.Run (line))
				return;
		Commands.Run ("quit");
	}

	// Starts as the player does: the saved progress is read, then the first scene is loaded.
	public static void Start (string scene, string prefsFile)
	{
		// The game is built for Android.
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.Open (prefsFile);
		Game.LoadGameSettings ();
		Engine.Reset (0);
		Engine.levels = Scenes.names;
		Engine.sceneBuilder = Scenes.Build;
		Engine.LoadLevel (scene);
		// The first frame, as the player shows it.
		Engine.Frame ();
	}
}
