/*
 * Controls the gameplay scene's popups through a static instance. It spawns the pause, finish and
 * game-over prefabs at the origin, reloads the current scene or the main menu, and resets the time
 * scale on continue. Start destroys a leftover object named P31CoroutineSurrogate if one exists.
 */
using UnityEngine;

public class GameUIController : MonoBehaviour {
	
	
	internal static GameUIController instance;
	
	public GameObject gameFinishPopupPrefab;
	public GameObject gameOverPopupPrefab;
	public GameObject pauseScreenPopupPrefab;
	public GameObject wheelScreenPrefab;
	
	internal bool isGoingToMainMenu;
	
	private float previousTimeScale = 1f;
		
	void Awake()
	{
		instance = this;
	}
	

	void Start() 
	{
		if(GameObject.Find("P31CoroutineSurrogate") != null)
		{
			Destroy(GameObject.Find("P31CoroutineSurrogate"));
		}
	}
	
	internal void ContinueButtonClicked()
	{
		// previousTimeScale is applied and then overwritten by 1 two lines down, so continue
		// always leaves time at normal speed.
		Time.timeScale = previousTimeScale;
		FaderScript.instance.BringItBack();
		Time.timeScale = 1f;
	}
	
	internal void RestartButtonClicked()
	{
		// Invoke counts scaled time, so this 0.25 s delay elapses only while timeScale is above
		// zero.
		Invoke("RestartClicked",0.25f);
		
	}
	
	
	void RestartClicked()
	{
		Application.LoadLevel(Application.loadedLevel);	
	}
	
	internal void MainMenuButtonClicked()
	{
		Application.LoadLevel("Main Menu");
	}
	
	void MainMenuClicked()
	{
		Application.LoadLevel("Main Menu");
	}
	
	internal void PauseButtonClicked()
	{
		// A pause popup is spawned only in the Playing or Start states; presses in any other state
		// do nothing.
		if(Game.gameState == Game.GameState.Playing || Game.gameState == Game.GameState.Start)
			Instantiate(pauseScreenPopupPrefab,Vector3.zero, Quaternion.identity);
	}
	
	
	internal void ShowGameFinishedPopup()
	{
		Instantiate(gameFinishPopupPrefab,Vector3.zero, Quaternion.identity);
	}
	
	internal void ShowGameOverPopup()
	{
		Instantiate(gameOverPopupPrefab,Vector3.zero, Quaternion.identity);
	}
}
