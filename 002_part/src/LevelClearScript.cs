/*
 * Scores a cleared level: it derives a rank and XP from the player's accuracy, halves XP for a
 * replay that doesn't beat the stored rank, scrolls the stats in, saves progress, posts the
 * tournament score and shows an ad, then offers home, restart or next level.
 */
using UnityEngine;

public class LevelClearScript : MonoBehaviour
{

	public static LevelClearScript instance ;
	public TextMesh headShot ;
	public TextMesh totalShot ;
	public TextMesh totalHit ;
	public TextMesh rankText ;
	public TextMesh xpPointText ;
	public PackedSprite rankImage ;

	void Awake ()
	{
		instance = this ;
	}

	void Start ()
	{
		// The rank is computed before SetCurrentXpPoint, which needs the previously stored rank,
		// and that rank is only overwritten further down.
		int rankValue = SetPlayerRank () ;
		SetCurrentXpPoint (rankValue) ;
		xpPointText.text = "0" ;
		totalHit.text = "0" ;
		totalShot.text = "0" ;
		headShot.text = "0" ;
		ScrollTextScript.Scroll (headShot, 0, GameOperationScript.instance.headShot, 1f, 1f) ;
		ScrollTextScript.Scroll (totalShot, 0, GameOperationScript.instance.totalshot, 1f, 2.1f) ;
		ScrollTextScript.Scroll (totalHit, 0, GameManager.noOfZombieKilled, 1f, 3.1f) ;
		// This total becomes the scroll target in UpdateGamePoint, which then adds the same XP to
		// the saved total.
		int total = Game.totalXpPoint + GameManager.currentXpPoint ;
		ScrollTextScript.Scroll (xpPointText, 0, GameManager.currentXpPoint, 1f, 4.1f) ;
		GamePlayGUI.instance.UpdateGamePoint (total) ;
		Game.playerRankInLevel [LevelManager.currentLevelIndex] = rankValue ;
		Game.SaveGameSettings () ;
		FaderScript.instance.BringItForward () ;
		// The panel is placed at the same spot as the tutorial, and MoveFrom slides it down from 5
		// units above over 0.5 s.
		transform.position = new Vector3 (0, 5 * 8, 3);
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo ;
		iTween.MoveFrom (this.gameObject, transform.position + new Vector3 (0, 5f, 0), 0.5f) ;
		// A career run posts the score only when no tournament was found, while a tournament run
		// always posts it.
		if (Game.gameType == Game.GameType.Career && !Game.isTournamentFound) 
		{
			Appprix.PostScore(GameManager.tournamentScore) ;
		}
		else if (Game.gameType == Game.GameType.Tournament) 
		{
			Appprix.PostScore(GameManager.tournamentScore) ;
		}
      DLNetwork.DLNetworkBinding.HideAdmobBannerAd () ;
      DLNetwork.DLNetworkBinding.ShowAd () ;
	}

	void ShowHud ()
	{
	}

	void RestartButtonClicked ()
	{
		GamePlayGUI.instance.RestartGame () ;
	}

	internal void HomeButtonClicked ()
	{
		// Progress unlocks only when the cleared level is the highest one unlocked; for example,
		// index 2 with 3 unlocked makes it 4.
		if (LevelManager.currentLevelIndex + 1 == Game.numberOfLevelsUnlocked) 
		{
			Game.numberOfLevelsUnlocked ++ ;
			Game.SaveGameSettings () ;
		}
		Application.LoadLevel ("Main Menu") ;
		Game.camPosition = true ;
	}

	void NextLevel ()
	{
		LevelManager.currentLevelIndex ++ ;
		// As on Home, only clearing the highest unlocked level unlocks another.
		if (LevelManager.currentLevelIndex == Game.numberOfLevelsUnlocked)
			Game.numberOfLevelsUnlocked ++ ;
		Game.SaveGameSettings () ;
		GamePlayGUI.instance.RestartGame () ;
	}

	int SetPlayerRank ()
	{
		// PlayerRank is cast to int, so 80.9 counts as 80 and falls into rank 2, not rank 1.
		int shoot = (int)GameOperationScript.instance.PlayerRank () ;
		if (shoot > 80) 
		{
			rankImage.PlayAnim (0) ;
			// Random.Range with integers excludes the maximum, so rank 1 gives 80–100 XP, rank 2
			// gives 60–79, rank 3 gives 50–59, rank 4 gives 30–49 and rank 5 gives 15–29.
			GameManager.currentXpPoint = Random.Range (80, 101) ;
			return 1 ;
		} 
		else if (shoot >= 70 && shoot <= 80) 
		{
			rankImage.PlayAnim (1) ;
			GameManager.currentXpPoint = Random.Range (60, 80) ;
			return 2 ;
		} 
		else if (shoot >= 50 && shoot < 70) 
		{

			rankImage.PlayAnim (2) ;
			GameManager.currentXpPoint = Random.Range (50, 60) ;
			return 3 ;
		} else if (shoot >= 40 && shoot < 50) 
		{

			rankImage.PlayAnim (3) ;
			GameManager.currentXpPoint = Random.Range (30, 50) ;
			return 4 ;
		} else 
		{

			rankImage.PlayAnim (4) ;
			GameManager.currentXpPoint = Random.Range (15, 30) ;
			return 5 ;
		}
	}

	void SetCurrentXpPoint (int rank)
	{
		// A stored rank of 0 means the level was never ranked, and a lower number is a better
		// rank; for example, stored 2 with new rank 3 halves 55 XP to 27 by integer division.
		if (Game.playerRankInLevel [LevelManager.currentLevelIndex] != 0 && Game.playerRankInLevel [LevelManager.currentLevelIndex] <= rank)
			GameManager.currentXpPoint /= 2 ;
	}
}
