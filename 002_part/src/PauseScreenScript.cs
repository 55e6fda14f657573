/*
 * Shows the pause popup. Start fills its readouts once from the gameplay counters and saved XP,
 * brings the fader forward and places the popup at a fixed spot. Continue sets timeScale back to
 * 1, resumes zombie animation, slides the popup up 15 units over 0.5 s and destroys it at 0.7 s,
 * after the slide ends.
 */
using UnityEngine;

public class PauseScreenScript : MonoBehaviour {
	
	
	public static PauseScreenScript instance;
	
	
	public TextMesh headShot;
	public TextMesh totalShot;
	public TextMesh totalHit;
	public TextMesh xpPoint;
	
	
	private void Awake() 
	{
		instance = this;
	}
	
	void Start()
	{
		headShot.text = GameOperationScript.instance.headShot.ToString();
		totalHit.text = GameManager.noOfZombieKilled.ToString();
		totalShot.text = GameOperationScript.instance.totalshot.ToString();
		// This is the saved XP total, not an award for the current run.
		xpPoint.text = Game.totalXpPoint.ToString();
		
		FaderScript.instance.BringItForward();
		transform.position = new Vector3(0,40,3);
	}
	
	
	
	void PauseGame()
	{
		Time.timeScale = 0.0f;
		
	}
	
	void ContinueButtonClicked()
	{
		
		// Time scale is restored before the slide so the tween can run.
		Time.timeScale = 1;
		ZombieManager.instance.ResumeZombieAnim();
		FaderScript.instance.BringItBack();
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		iTween.MoveTo(gameObject,transform.position + new Vector3(0,15,0),0.5f);
		Destroy(gameObject,0.7f);
	}
	
	void RestartButtonClicked()
	{
		GamePlayGUI.instance.RestartGame();
	}
	
	internal void HomeButtonClicked()
	{
		Application.LoadLevel("Main Menu");
		Game.camPosition = true;
	}
	
	void MainMenuButtonClicked()
	{
		// Delegates to GameUIController, which loads the main menu without setting
		// Game.camPosition, unlike HomeButtonClicked.
		GameUIController.instance.MainMenuButtonClicked ();	
	}
	
	void MoreGamesButtonClicked()
	{
		
	}
	
	void FreeAppButtonClicked()
	{
		
	}
	
	void ShopButtonClicked()
	{
		Application.LoadLevel("Store");
	}
	
	void LoadLevel() 
	{
		
	}
	
}
