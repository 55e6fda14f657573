/*
 * Drives the Main Menu scene through its intro, the gun cards and unlocking, level-selection
 * pages, the gun selector and the tournament branch. Progress is set on Game's statics and saved
 * with SaveGameSettings before a later Start that must see it, because each Start reads the test's
 * PlayerPrefs file again.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void IntroBringsTheMenuIn ()
	{
		Start ("Main Menu");
		Vector3 boyScale = Find ("Boy").transform.localScale;
		Vector3 letter = Find ("Letter 1").transform.localPosition;
		// Play starts below -5 and is tweened to (-2, -3, 0) within 2 s, with two whop sounds on
		// the way.
		Assert.True (Find ("Play").transform.localPosition.y < -5);
		string sounds = Run ("wait 2");
		Assert.Equal (new Vector3 (-2, -3, 0), Find ("Play").transform.localPosition);
		Assert.Equal (2, sounds.Split ("[sound] whopSound").Length - 1);
		Assert.True (Find ("Boy").transform.localScale.x > boyScale.x);
		Assert.NotEqual (letter, Find ("Letter 1").transform.localPosition);
		// The bird's random motion stays off at 2 s, is on by 5 s, and by then its iTween is gone.
		Assert.False (Find ("Bird").GetComponent<SmoothRandomPosition> ().enabled);
		Run ("wait 3");
		Assert.True (Find ("Bird").GetComponent<SmoothRandomPosition> ().enabled);
		Assert.Null (Find ("Bird").GetComponent<iTween> ());
		Run ("wait 2");
		// Precision 2 compares the two values after rounding to two decimals.
		Assert.Equal (3, Find ("title").transform.position.y, 2);
	}

	[Fact]
	public void PlayGoesToTheGunCardsAndBackReturns ()
	{
		Start ("Main Menu");
		string screen = Run ("click Play", "wait 1.5", "screen");
		Assert.Contains ("screen: Gun Selection Screen", screen);
		Assert.Contains ("damageText: DAMAGE         35", screen);
		Assert.Contains ("fireRateText: FIRE RATE       2 / sec", screen);
		Assert.Contains ("capacity: CARTRIDGE    12", screen);
		Assert.Contains ("reqGamePointToUnloack: 900", screen);
		Assert.Contains ("screen: Main Screen", Run ("click Back", "wait 1.5", "screen"));
	}

	[Fact]
	public void UnlockingAGunNeedsXpAndIsKept ()
	{
		Start ("Main Menu");
		Assert.Contains ("[alert] Access Denied !! | You need to collect 100 to unlock this Gun. | [Close]", Run ("click Play", "wait 1.5", "click Unlock#1"));
		// The second Close finds no open alert, which shows the first Close shut it.
		Assert.Contains ("no open alert has the button Close", Run ("alert Close", "alert Close"));
		Assert.Equal (0, Game.playerUnlockedStatus [1]);

		Game.totalXpPoint = 130;
		// Unlocking costs 100 of the 130 XP; restarting the scene shows that both the remaining 30
		// and the unlock were saved.
		Run ("click Unlock#1");
		Assert.Equal (30, Game.totalXpPoint);
		Assert.Contains ("gamePoint: 30", Run ("screen"));
		Start ("Main Menu");
		Assert.Equal (30, Game.totalXpPoint);
		Assert.Equal (1, Game.playerUnlockedStatus [1]);
		Run ("click Play", "wait 1.5");
		// Start#2 is the second card, so the selected index becomes 1.
		Assert.Contains ("Level Selection Screen", Run ("click Start#2", "wait 1.5", "screen"));
		Assert.Equal (1, Game.selectedPlayerIndex);
	}

	[Fact]
	public void LevelSelectionPagesLocksRanksAndLoadsALevel ()
	{
		Start ("Main Menu");
		Game.numberOfLevelsUnlocked = 3;
		Game.playerRankInLevel [0] = 2;
		Game.SaveGameSettings ();
		Start ("Main Menu");
		Run ("click Play", "wait 1.5", "click Start#1", "wait 1.5");
		// All 45 buttons are built even though only 3 levels are unlocked; button 4 is disabled,
		// and clicking it leaves the scene unchanged.
		Assert.Equal (45, Engine.SceneObjects (true).FindAll (go => go.name == "Level Button(Clone)").Count);
		LevelButton first = Find ("Level Button(Clone)").GetComponent<LevelButton> ();
		Assert.Equal (1, first.rankImage.frame);
		Assert.True (first.rankImage.gameObject.activeSelf);
		Assert.Contains ("Level Button#4 is disabled", Run ("click Level Button#4"));
		Assert.Equal ("Main Menu", Application.loadedLevelName);

		Run ("click Next", "wait 1.2", "click Next", "wait 1.2");
		// Two Next clicks reach the last page, where Next no longer exists; the pages sit 9 units
		// apart, at 89 and 98.
		Assert.Equal (98, Find ("Level Buttons").transform.position.x, 2);
		Assert.Null (Find ("Next"));
		Run ("click Previous", "wait 1.2");
		Assert.Equal (89, Find ("Level Buttons").transform.position.x, 2);
		Assert.Contains ("screen: Gun Selection Screen", Run ("click Back", "wait 1.5", "screen"));
		Run ("click Start#1", "wait 1.5", "click \"Level Button#3\"", "wait 0.1");
		// Button#3 loads Game Play at index 2, one below its number.
		Assert.Equal ("Game Play", Application.loadedLevelName);
		Assert.Equal (2, LevelManager.currentLevelIndex);
	}

	[Fact]
	public void GunSelectorOpensTheSelectedGun ()
	{
		Start ("Main Menu");
		Game.numberOfLevelsUnlocked = 5;
		Game.SaveGameSettings ();
		Start ("Main Menu");
		// With 5 levels unlocked the Rifle's lock is gone, but the AK47 keeps its lock.
		Assert.Null (Find ("Rifle Lock"));
		Assert.NotNull (Find ("AK47 Lock"));
		Assert.Contains ("screen: Selected Gun Screen", Run ("click Play", "wait 1.5", "click Rifle", "wait 1.5", "screen"));
		Assert.Equal (1, Find ("gunImage").GetComponent<PackedSprite> ().frame);
		Run ("click Back", "wait 1.5", "click AK47", "wait 0.2");
		Assert.True (Find ("AK47").transform.localScale.x > 1);
	}

	[Fact]
	public void TournamentFlagDecidesWherePlayGoes ()
	{
		Start ("Main Menu");
		// The reply true adds a Game Type Selection screen between the main screen and gun
		// selection, and each Back steps back one screen.
		Run ("send AppprixManager OnTournamentInfoFetched true");
		Assert.True (Game.isTournamentFound);
		Assert.Contains ("screen: Game Type Selection", Run ("click Play", "wait 1.5", "screen"));
		Assert.Contains ("screen: Gun Selection Screen", Run ("click Normal", "wait 1.5", "screen"));
		Assert.Contains ("screen: Game Type Selection", Run ("click Back", "wait 1.5", "screen"));
		Assert.Contains ("screen: Main Screen", Run ("click Back", "wait 1.5", "screen"));
		Run ("click Play", "wait 1.5", "click Tournament", "wait 0.1");
		Assert.Equal ("Game Play", Application.loadedLevelName);
		Assert.Equal (Game.GameType.Tournament, Game.gameType);
		// The Tournament button starts play with gun index 5.
		Assert.Equal (5, Game.selectedPlayerIndex);

		Start ("Main Menu");
		Run ("send AppprixManager OnTournamentInfoFetched false");
		Assert.Contains ("screen: Gun Selection Screen", Run ("click Play", "wait 1.5", "screen"));
	}
}
