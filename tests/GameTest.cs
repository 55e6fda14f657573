/*
 * Base for every test class: it redirects the console so each Run returns only what its own
 * commands printed, and gives each test its own PlayerPrefs file. Dispose deletes that file and
 * restores the console. Tests run one at a time because the console and the game's statics are
 * shared by the whole process.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the host as a new player would, with a PlayerPrefs file of the test's own, and runs its
// commands; the output is what the host printed.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// A new empty temp file per test, so progress saved by one test never reaches another.
	/// </summary>
	readonly string prefs = Path.GetTempFileName ();
	readonly TextWriter console = Console.Out;
	protected StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (output);
		Game.gameType = Game.GameType.Normal;
		Game.selectedPlayerIndex = 0;
		Game.isTournamentFound = false;
		LevelManager.currentLevelIndex = 0;
	}

	protected void Start (string scene)
	{
		Program.Start (scene, prefs);
	}

	protected string Run (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			Commands.Run (line);
		return output.ToString ();
	}

	protected static GameObject Find (string name) { return GameObject.Find (name); }

	public void Dispose ()
	{
		Console.SetOut (console);
		File.Delete (prefs);
	}
}

public class HostTests : GameTest
{
	[Fact]
	public void StartShowsTheMainMenuWithItsTexts ()
	{
		Start ("Main Menu");
		string screen = Run ("screen");
		Assert.Contains ("scene: Main Menu", screen);
		Assert.Contains ("screen: Main Screen", screen);
		Assert.Contains ("Rifle LV: LV5", screen);
		// Unknown commands and button names are reported in the output rather than thrown.
		Assert.Contains ("unknown command: fly", Run ("fly"));
		Assert.Contains ("no button named Nothing", Run ("click Nothing"));
	}
}
