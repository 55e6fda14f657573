/*
 * Plays the Game Play scene through host commands and checks the HUD, shooting, reloading, ranks,
 * XP, unlocking, pause, game over and tournament scoring against the game's statics and printed
 * output. Aim and KillAll turn the camera and fire as a player would. Each test begins with Start,
 * after the GameTest constructor has reset the game type, gun, tournament flag and level index.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	// Turns the camera to a zombie's body or head, as the aiming keys and drags do.
	static void Aim (ZombieScript zombie, float height)
	{
		Transform cam = Camera.main.transform;
		Vector3 d = zombie.transform.position + new Vector3 (0, height, 0) - cam.position;
		// Pitch is the negated elevation because a positive x angle tilts a Unity camera down, and
		// yaw counts from +z; for d = (1, 1, 1), flat is about 1.41, giving a pitch of about -35
		// and a yaw of 45 degrees.
		float flat = new Vector3 (d.x, 0, d.z).magnitude;
		cam.localEulerAngles = new Vector3 (-(float)System.Math.Atan2 (d.y, flat) * Mathf.Rad2Deg, (float)System.Math.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
	}

	// Shoots each zombie as it comes until the level ends.
	void KillAll (float height)
	{
		// The 400-pass cap ends the loop even if the level never finishes, so a failure shows at
		// the Finish assertion rather than as a hang.
		for (int i = 0; i < 400 && Game.gameState == Game.GameState.Playing; i++) {
			if (ZombieManager.instance.zombies.Count == 0) {
				Run ("wait 0.1");
				continue;
			}
			Aim (ZombieManager.instance.zombies [0], height);
			Run ("hold Fire 0.1");
			// An empty magazine is refilled, and the 1 s wait gives the reload time to finish
			// before firing resumes.
			if (PlayerScript.instance.currentBulletCount == 0)
				Run ("click Reload", "wait 1");
		}
	}

	[Fact]
	public void HudShowsTheLevelTheGunAndTheTutorial ()
	{
		Start ("Game Play");
		string screen = Run ("wait 0.2", "screen");
		Assert.Contains ("levelNoText: LEVEL  1", screen);
		Assert.Contains ("remaingBullet: 12/12", screen);
		Assert.Contains ("remainingHealth: 100% - Health", screen);
		Assert.Contains ("totalShot: Shot : 0", screen);
		// The tutorial hand must move within half a second, which shows its animation is running.
		GameObject hand = GameObject.FindGameObjectWithTag ("Tutorail");
		float x = hand.transform.position.x;
		Run ("wait 0.5");
		Assert.NotEqual (x, hand.transform.position.x);
		Assert.NotNull (Find ("Background").GetComponent<BackGroundChanger> ().backgroundMaterials [0].mainTexture);
	}

	[Fact]
	public void TapStartsPlayThenFireHitsAimsAndReloads ()
	{
		Start ("Game Play");
		Run ("click \"Tap Area\"", "wait 1");
		Assert.Equal (Game.GameState.Playing, Game.gameState);
		// A height of 1.7 is the head: the single shot kills and counts as a head shot.
		Aim (ZombieManager.instance.zombies [0], 1.7f);
		Assert.Contains ("totalHit: Killed : 1", Run ("hold Fire 0.1", "screen"));
		Assert.Equal (1, GameOperationScript.instance.headShot);

		Run ("wait 4");
		// A height of 0.8 is the body; the 1.1 s hold adds three shots for four in all, every one
		// a hit, and a second zombie falls.
		Aim (ZombieManager.instance.zombies [0], 0.8f);
		Run ("hold Fire 1.1");
		Assert.Equal (4, GameOperationScript.instance.totalshot);
		Assert.Equal (2, GameManager.noOfZombieKilled);
		Assert.Equal (4, GameOperationScript.instance.totalHit);

		Run ("key A 3", "key W 3", "drag 100 100 400 100 0.5");
		Assert.Equal (new Vector3 (350, 150, 0), Camera.main.transform.localEulerAngles);
		// With 8 of the 12 rounds left, a 4.5 s hold empties the magazine and then dry-fires;
		// exactly one reload prompt is spawned.
		string dry = Run ("hold Fire 4.5", "screen");
		Assert.Contains ("[sound] dryFireSound", dry);
		Assert.Contains ("remaingBullet: 0/12", dry);
		Assert.Single (Engine.SceneObjects (true).FindAll (go => go.name == "Reload Text(Clone)"));
		Assert.Contains ("remaingBullet: 12/12", Run ("click Reload", "screen"));
	}

	[Fact]
	public void ClearingALevelRanksSavesAndHomeOrNextUnlocksTheNext ()
	{
		Start ("Game Play");
		Run ("click \"Tap Area\"");
		KillAll (0.8f);
		Assert.Equal (Game.GameState.Finish, Game.gameState);
		// After the 7 s wait the clear is ranked 1 and earns 80 to 100 XP, and that XP is also
		// written to PlayerPrefs.
		Run ("wait 7");
		Assert.Equal (1, Game.playerRankInLevel [0]);
		Assert.InRange (Game.totalXpPoint, 80, 100);
		Assert.Equal (Game.totalXpPoint, PlayerPrefs.GetInt ("TotalXpPoint"));
		Run ("click Home", "wait 0.1", "click Home");
		Assert.Equal ("Main Menu", Application.loadedLevelName);
		Assert.Equal (2, Game.numberOfLevelsUnlocked);
		// Rank 1 shows as frame 0; the level-selection test shows rank 2 as frame 1.
		Assert.Equal (0, Find ("Level Button(Clone)").GetComponent<LevelButton> ().rankImage.frame);

		// Next from a replayed level unlocks no other; from the highest unlocked it does.
		LevelManager.currentLevelIndex = 0;
		// Level 1 is now a replay because 2 levels are unlocked, so its Next leaves LevelsUnlocked
		// at 2; Next from index 1 then raises it to 3.
		Start ("Game Play");
		Run ("send GameUIController ShowGameFinishedPopup", "wait 1", "click Next", "wait 1");
		Assert.Equal (1, LevelManager.currentLevelIndex);
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsUnlocked"));
		Run ("send GameUIController ShowGameFinishedPopup", "wait 1", "click Next", "wait 1");
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelsUnlocked"));
	}

	[Fact]
	public void RankFollowsAccuracyAndAReplayThatDoesNotBeatItGetsHalfTheXp ()
	{
		// Each row is shots, hits and the expected rank: 90% accuracy gives rank 1, 70–80% rank 2,
		// 50–60% rank 3, 40% rank 4, 30% rank 5, and no shots also gives rank 5.
		int[,] cases = { { 10, 9, 1 }, { 10, 8, 2 }, { 10, 7, 2 }, { 10, 6, 3 }, { 10, 5, 3 }, { 10, 4, 4 }, { 10, 3, 5 }, { 0, 0, 5 } };
		for (int i = 0; i < cases.GetLength (0); i++) {
			// The rank is cleared both before and after Start, so each case is scored as a first
			// clear.
			Game.playerRankInLevel [0] = 0;
			Start ("Game Play");
			Game.playerRankInLevel [0] = 0;
			GameOperationScript.instance.totalshot = cases [i, 0];
			GameOperationScript.instance.totalHit = cases [i, 1];
			Run ("send GameUIController ShowGameFinishedPopup", "wait 0.1");
			Assert.Equal (cases [i, 2], Game.playerRankInLevel [0]);
		}
		// The last case left rank 5, so 10 hits out of 10 beats it and earns 80 to 100 XP;
		// repeating that result does not beat rank 1 and earns half, 40 to 50.
		GameOperationScript.instance.totalshot = GameOperationScript.instance.totalHit = 10;
		Run ("send GameUIController ShowGameFinishedPopup", "wait 0.1");
		Assert.InRange (GameManager.currentXpPoint, 80, 100);
		Run ("send GameUIController ShowGameFinishedPopup", "wait 0.1");
		Assert.InRange (GameManager.currentXpPoint, 40, 50);
	}

	[Fact]
	public void ZombiesEndThePlayWithTheGameOverPopup ()
	{
		Start ("Game Play");
		Game.isTournamentFound = true;
		Run ("click \"Tap Area\"", "wait 1");
		Aim (ZombieManager.instance.zombies [0], 1.7f);
		// After one kill, 40 s with no more shooting lets the zombies take health to 0, and the
		// score of 10 goes to the leaderboard and to HighScore.
		string end = Run ("hold Fire 0.1", "wait 40", "screen");
		Assert.Equal (Game.GameState.GameOver, Game.gameState);
		Assert.Contains ("remainingHealth: 0% - Health", end);
		Assert.Single (Engine.SceneObjects (true).FindAll (go => go.name == "Game Over Popup(Clone)"));
		Assert.Contains ("[Google Play] leaderboard score 10", end);
		Assert.Equal (10, PlayerPrefs.GetInt ("HighScore"));
		Assert.InRange (PlayerPrefs.GetInt ("TotalXpPoint"), 10, 14);
		Assert.Contains ("totalHit: 1", end);
		Assert.Contains ("showTournamentScreen()", Run ("click Leaderboard"));
		Run ("click Restart", "wait 0.1");
		Assert.Equal (Game.GameState.Start, Game.gameState);
		Assert.Null (Find ("Game Over Popup(Clone)"));
	}

	[Fact]
	public void PauseStopsTheZombiesUntilContinue ()
	{
		Start ("Game Play");
		Run ("click \"Tap Area\"", "wait 2", "hold Fire 1");
		Transform zombie = ZombieManager.instance.zombies [0].transform;
		Vector3 at = zombie.position;
		// Two clicks still open a single popup; with timeScale at 0, the zombie stays in place
		// through the 1 s wait.
		Run ("click Pause", "click Pause", "wait 1");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("2", PauseScreenScript.instance.totalShot.text);
		Assert.Equal ("0", PauseScreenScript.instance.totalHit.text);
		Assert.Equal (at, zombie.position);
		Assert.Single (Engine.SceneObjects (true).FindAll (go => go.name == "Pause Popup(Clone)"));
		Run ("click Continue", "wait 1");
		Assert.Equal (1, Time.timeScale);
		Assert.NotEqual (at, zombie.position);
		Assert.Null (Find ("Pause Popup(Clone)"));
		Assert.Contains ("Scene \"Store\" is not part of this build", Run ("click Pause", "click Shop"));
		Start ("Game Play");
		Run ("click Pause", "click \"Main Menu\"");
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void GameUIControllerPausesOnlyInPlayAndRestartsLater ()
	{
		Start ("Game Play");
		// Pause opens right after the scene starts, but in GameOver it opens nothing.
		Run ("send GameUIController PauseButtonClicked");
		Assert.NotNull (Find ("Pause Popup(Clone)"));
		Start ("Game Play");
		Game.gameState = Game.GameState.GameOver;
		// Restart leaves GameOver in place at first and reaches Start within 0.3 s.
		Run ("send GameUIController PauseButtonClicked", "send GameUIController RestartButtonClicked");
		Assert.Null (Find ("Pause Popup(Clone)"));
		Assert.Equal (Game.GameState.GameOver, Game.gameState);
		Run ("wait 0.3");
		Assert.Equal (Game.GameState.Start, Game.gameState);
		Run ("send GameUIController ShowGameOverPopup", "wait 0.1");
		Assert.NotNull (Find ("Game Over Popup(Clone)"));
	}

	[Fact]
	public void TournamentScoresKillsAndPostsTheScore ()
	{
		Game.gameType = Game.GameType.Tournament;
		Game.selectedPlayerIndex = 5;
		Start ("Game Play");
		Assert.Equal (60, PlayerScript.instance.damagePoint);
		Run ("click \"Tap Area\"", "wait 1");
		Aim (ZombieManager.instance.zombies [0], 1.7f);
		// A head-shot kill with gun index 5 scores 10 tournament points, and the finish popup
		// posts that score.
		Assert.Contains ("tournamentScore: 10", Run ("hold Fire 0.1", "wait 1.5", "screen"));
		Assert.Contains ("postScore(10)", Run ("send GameUIController ShowGameFinishedPopup", "wait 0.1"));
	}
}
