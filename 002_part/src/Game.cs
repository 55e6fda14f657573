using UnityEngine;

/// <summary>
/// Game-wide state that lives across scenes, and the player's saved progress.
/// </summary>
public static class Game
{
	public enum GameState { Start, Playing, Finish, GameOver }
	// Normal and Career are the one non-tournament mode.
	public enum GameType { Normal = 0, Career = 0, Tournament = 1 }

	public static GameState gameState ;
	public static GameType gameType ;
	public static int highScore ;
	public static int totalXpPoint ;
	public static int numberOfLevelsUnlocked = 1 ;
	public static int totalLevel = 45 ;
	public static int[] playerRankInLevel = new int[45] ;
	public static int[] playerUnlockedStatus = new int[6] ;
	public static int selectedPlayerIndex ;
	public static int currentPlayerIndex ;
	public static int currentGunIndexForUnloack ;
	public static int totalNoOfGuns = 6 ;
	public static bool isTournamentFound ;
	public static bool camPosition ;

	public static void SaveGameSettings ()
	{
		PlayerPrefs.SetInt ("HighScore", highScore) ;
		PlayerPrefs.SetInt ("TotalXpPoint", totalXpPoint) ;
		PlayerPrefs.SetInt ("LevelsUnlocked", numberOfLevelsUnlocked) ;
		for (int i = 0 ; i < playerRankInLevel.Length ; i ++)
			PlayerPrefs.SetInt ("LevelRank" + i, playerRankInLevel [i]) ;
		for (int i = 0 ; i < playerUnlockedStatus.Length ; i ++)
			PlayerPrefs.SetInt ("GunUnlocked" + i, playerUnlockedStatus [i]) ;
		PlayerPrefs.Save () ;
	}

	/// <summary>
	/// Called when the program starts. A new player has one level and the first gun unlocked.
	/// </summary>
	public static void LoadGameSettings ()
	{
		highScore = PlayerPrefs.GetInt ("HighScore", 0) ;
		totalXpPoint = PlayerPrefs.GetInt ("TotalXpPoint", 0) ;
		numberOfLevelsUnlocked = PlayerPrefs.GetInt ("LevelsUnlocked", 1) ;
		for (int i = 0 ; i < playerRankInLevel.Length ; i ++)
			playerRankInLevel [i] = PlayerPrefs.GetInt ("LevelRank" + i, 0) ;
		for (int i = 0 ; i < playerUnlockedStatus.Length ; i ++)
			playerUnlockedStatus [i] = PlayerPrefs.GetInt ("GunUnlocked" + i, i == 0 ? 1 : 0) ;
	}
}
