/*
 * Shows the game-over popup. Start zeroes four stat readouts and counts them up from the gameplay
 * counters, one after another. It rolls a random XP award and shows the tournament score only in
 * tournament mode. It then posts the score, shows an ad, passes the new XP total to GamePlayGUI
 * and saves settings. A static instance set in Awake exposes the live popup, and the buttons lead
 * to the tournament screen, a restart through GamePlayGUI or the main menu.
 */
using UnityEngine;

public class GameOverPopupScript : MonoBehaviour {
	
	
	public static GameOverPopupScript instance;
	
	
	public TextMesh headShot;
	public TextMesh totalShot;
	public TextMesh totalHit;
	public TextMesh xpPointText;
	
	public TextMesh tournamentScoretxt;
	public TextMesh tournamentScoreLabeltxt;
	public GameObject showTournamentButton;
	private void Awake() 
	{
		instance = this;
	}
	
	void Start()
	{
		
		
		xpPointText.text = "0";
		totalHit.text = "0";
		totalShot.text = "0";
		headShot.text = "0";
		
		if(!Game.isTournamentFound)
		{
			showTournamentButton.SetActive(false);
		}
		else
		{
			showTournamentButton.SetActive(true);
		}
		
		// The last argument rises across the calls (1, 2.1, 3.1, 4.1, then 5.1 for the tournament
		// score), so the readouts roll in sequence rather than together.
		ScrollTextScript.Scroll(headShot,0,GameOperationScript.instance.headShot,1,1);
		ScrollTextScript.Scroll(totalShot,0,GameOperationScript.instance.totalshot,1,2.1f);
		ScrollTextScript.Scroll(totalHit,0,GameManager.noOfZombieKilled,1,3.1f);
		
		// Random.Range with int bounds excludes the upper bound, so the award is 10 to 14. With
		// 200 saved XP and a roll of 12, total is 212.
		GameManager.currentXpPoint = Random.Range(10,15);
		int total = Game.totalXpPoint + GameManager.currentXpPoint;
		
		ScrollTextScript.Scroll(xpPointText,0,GameManager.currentXpPoint,1,4.1f);
		
		FaderScript.instance.BringItForward();
		// MoveFrom starts the popup 5 units above (0,40,3) and slides it down to that fixed spot
		// in half a second.
		transform.position = new Vector3(0,40,3);
		// This iTween default is global, so later tweens that give no ease type also use
		// easeOutExpo.
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		iTween.MoveFrom(gameObject,transform.position + new Vector3(0,5,0),0.5f);
		
		
		
		if(Game.gameType==Game.GameType.Tournament)
		{
			tournamentScoreLabeltxt.gameObject.SetActive(true);
			tournamentScoretxt.gameObject.SetActive(true);
			// int.Parse needs tournamentScore to hold only digits; any other text throws here, and
			// the rest of Start is skipped.
			ScrollTextScript.Scroll(tournamentScoretxt,0,int.Parse(GameManager.tournamentScore),1,5.1f);
			
		}
		else
		{
			tournamentScoretxt.gameObject.SetActive(false);
			tournamentScoreLabeltxt.gameObject.SetActive(false);
		}
		
		// Tournament games always post. Normal games post only when no tournament was found, so a
		// normal game with a tournament available posts nothing.
		if(Game.gameType==Game.GameType.Normal && !Game.isTournamentFound)
				Appprix.PostScore(GameManager.tournamentScore); 
			else if(Game.gameType == Game.GameType.Tournament)
				Appprix.PostScore(GameManager.tournamentScore); 
		
		#region adsManager
		DLNetwork.DLNetworkBinding.HideAdmobBannerAd();
		DLNetwork.DLNetworkBinding.ShowAd();
		#endregion
		
		GamePlayGUI.instance.UpdateGamePoint(total);
		Game.SaveGameSettings();
		GamePlayGUI.instance.DestroyeTutorailObject();
	}
	
	
	
	void ShowGameOverHud()
	{
		
	}
	
	void LeaderBoardButtonClicked()
	{
		Appprix.ShowTournamentScreen();
	}
	
	void RestartButtonClicked()
	{
		GamePlayGUI.instance.RestartGame();
	}
	
	internal void HomeButtonClicked()
	{
		Application.LoadLevel("Main Menu");
		// Application.LoadLevel finishes at the end of the frame, so this flag is already set when
		// the menu scene starts.
		Game.camPosition = true;
	}
	
	
	
}
