/*
 * Holds the state of one run: Awake resets the per-run statics and spawns the chosen player, Start
 * records the best score and enters the Start state, StartGame moves to Playing only from Start,
 * and GameIsOver saves and shows the result screen.
 */
using UnityEngine;
using DLNetwork ;

public class GameManager : MonoBehaviour
{

	internal static GameManager instance = null ;
	internal int currentScore ;
	public static int currentXpPoint ;
	public static int initialBestScore ;
	internal static int noOfZombieKilled ;
	internal static string tournamentScore ;
	internal static string tournamentPreScore ;
	public GameObject[] playerPrefabs ;
	
	void Awake ()
	{
		instance = this ;
		// These statics survive scene reloads, so they must be cleared on each load; the
		// tournament scores are kept as numeric strings because GamePlayGUI parses them.
		Game.currentPlayerIndex = 0 ;
		currentXpPoint = 0 ;
		noOfZombieKilled = 0 ;
		tournamentScore = "0" ;
		tournamentPreScore = "0" ;
		// The player is spawned in Awake so that PlayerScript.instance exists before other scripts
		// run their Start methods.
		Instantiate (playerPrefabs [Game.selectedPlayerIndex]) ;
	}

	void Start ()
	{
		initialBestScore = Game.highScore ;
		
		Game.gameState = Game.GameState.Start;
	}

	#region game state
	internal void StartGame ()
	{
		if (Game.gameState == Game.GameState.Start) 
		{
			Game.gameState = Game.GameState.Playing ;
			GamePlayGUI.instance.OnGameStart () ;
		}
	}

	internal void GameIsOver ()
	{
		GamePlayGUI.instance.pauseButton.SetActive (false) ;
		// Disabling the input object stops OnMouseDown and key starts after the game ends.
		InputScript.instance.gameObject.SetActive (false) ;
		// The stored high score only rises; a worse run keeps the old value before it is submitted
		// and saved.
		Game.highScore = Mathf.Max (Game.highScore, currentScore) ;
		GooglePlayScript.SubmitScore(Game.highScore);
		Game.SaveGameSettings () ;
		Game.gameState = Game.GameState.GameOver ;
		GamePlayGUI.instance.Invoke ("ShowGameOverScreen", 0.4f) ;
	}

	#endregion
}
