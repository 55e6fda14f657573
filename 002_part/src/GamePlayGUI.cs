/*
 * Drives the in-game HUD, including the bullet and health texts and bars, the stats, the level and
 * tournament labels, the tutorial, pause, and game over, and holds the button callbacks that
 * forward to GunScript, PlayerScript and GameManager.
 */
using UnityEngine;
using DLNetwork ;

public class GamePlayGUI : MonoBehaviour
{

	internal static GamePlayGUI instance ;

	public GameObject pauseButton ;
	public GameObject gameOverPopupPrefab;
	public UIPanel gameOverFaderPanel ;
	public TextMesh remaingBullet ;
	public UISlider bulletBarSlider;
	public MeshRenderer fireButton ;
	public TextMesh remainingHealth ;
	public UISlider healthBarSlider;
	
	//Stats
	public TextMesh headShot ;
	public TextMesh totalShot ;
	public TextMesh totalHit ;
	public TextMesh levelNoText ;
	public TextMesh gamePoint ;
	public TextMesh tournamentScore ;
	public GameObject tournamentScoreLabel ;
	void Awake ()
	{
		instance = this ;
		// The scale of time is restored here because the pause button sets it to 0, and a restart
		// reloads the scene while paused time would otherwise stay frozen.
		Time.timeScale = 1f ;
		Camera.main.GetComponent<BackGroundTouch> ().enabled = true ;
		gamePoint.text = Game.totalXpPoint.ToString () ;
	}

	void Start ()
	{
		// The delay lets the spawned player's Start fill the magazine before the count is read.
		Invoke ("ShowBulletAndHealth", 0.1f);
		bulletBarSlider.Value = 1;
		healthBarSlider.Value = 1;
		UpdateStats () ;
		levelNoText.text = "LEVEL  " + (LevelManager.currentLevelIndex + 1).ToString () ;
		// In tournaments the three career stat labels are hidden and the tournament score label is
		// shown; UpdateStats skips them to match.
		if (Game.gameType == Game.GameType.Tournament) 
		{
			UpdateTournamentScore () ;
			headShot.gameObject.SetActive (false) ;
			totalShot.gameObject.SetActive (false) ;
			totalHit.gameObject.SetActive (false) ;
			tournamentScore.gameObject.SetActive (true) ;
			tournamentScoreLabel.SetActive (true);
		} 
		else 
		{
			headShot.gameObject.SetActive (true);
			totalShot.gameObject.SetActive (true);
			totalHit.gameObject.SetActive (true);
			tournamentScore.gameObject.SetActive (false) ;
			tournamentScoreLabel.SetActive (false);
		}

		DLNetworkBinding.HideAdmobBannerAd () ;
		DLNetworkBinding.ShowAdmobBannerAd(BannerPosition.BOTTOM) ;
		DLNetworkBinding.ShowAdmobBannerAd(BannerPosition.BOTTOM) ;
		// The tutorial only appears while fewer than five levels are unlocked, and
		// DestroyeTutorailObject removes it on the first fire, reload or pause.
		if (Game.numberOfLevelsUnlocked < 5) 
		{
			Instantiate(GamePrefabs.instance.tutorailPrefeb,new Vector3(0,5*8,3),Quaternion.identity) ;
		}
	}

	void ShowBulletAndHealth ()
	{
		remaingBullet.text = PlayerScript.instance.currentBulletCount +"/"+ PlayerScript.instance.maxBulletCount ;
		remainingHealth.text = PlayerScript.instance.currentHealth + "% - Health";
	}

	internal void OnGameStart ()
	{
	}

	internal void FireButtonClicked ()
	{
		DestroyeTutorailObject () ;
		GunScript.instance.FireButtonClicked () ;
	}

	internal void ShowGameOverEffect ()
	{
		gameOverFaderPanel.renderer.enabled = true ;
		gameOverFaderPanel.StartTransition (UIPanelManager.SHOW_MODE.BringInBack) ;
	}

	internal void  ShowGameOverScreen ()
	{
		pauseButton.SetActive (false) ;
		Instantiate (gameOverPopupPrefab, Vector3.zero, Quaternion.identity) ;
	}

	#region button callback

	internal void ReloadGun ()
	{	
		DestroyeTutorailObject () ;
		PlayerScript.instance.Reload () ;
		SoundFxManager.instance.gunReloadSound.Play () ;
		GunScript.instance.animation.Play ("Reload Gun") ;
	}

	internal void ShowRemaingBullet ()
	{
		remaingBullet.text = PlayerScript.instance.currentBulletCount +"/"+ PlayerScript.instance.maxBulletCount;
		// Both counts are floats, so the bar gets a real fraction; for example, 25 of 50 bullets
		// sets it to 0.5.
		bulletBarSlider.Value = PlayerScript.instance.currentBulletCount / PlayerScript.instance.maxBulletCount;
	}

	internal void PlayerRemaingHealth ()
	{

		remainingHealth.text = PlayerScript.instance.currentHealth + "% - Health";
		// Same ratio for health; for example, 60 of 100 shows a bar at 0.6.
		healthBarSlider.Value = PlayerScript.instance.currentHealth / PlayerScript.instance.playerMaxHealth;
	}

	internal void GamePauseButtonClicked ()
	{
		// If a pause screen already exists, this returns early so a second tap cannot stack
		// another one.
		if (PauseScreenScript.instance)
			return ;
		DestroyeTutorailObject () ;
		ZombieManager.instance.PauseZombieAnim () ;
		// Freezing time stops the game's time-based updates and waits; the zombie animations are
		// paused first through ZombieManager.
		Time.timeScale = 0 ;
		Instantiate (GamePrefabs.instance.pausePrefeb, Vector3.zero, Quaternion.identity) ;
	}

	internal void OnGranadeButtonClicked ()
	{
		Debug.Log ("Granade Button clicked");
	}

	internal void RestartGame ()
	{
		// Reloading the scene reruns every Awake and Start, which resets the per-run statics and
		// HUD; NextLevel also uses this after moving the level index.
		Application.LoadLevel ("Game Play") ;
	}

	internal void UpdateStats ()
	{
		if (Game.gameType == Game.GameType.Tournament) 
		{
			return ;
		} else 
		{
			headShot.text = "HeadShot : " + GameOperationScript.instance.headShot.ToString () ;
			totalHit.text = "Killed : " + GameManager.noOfZombieKilled.ToString () ;
			totalShot.text = "Shot : " + GameOperationScript.instance.totalshot.ToString () ;
		}

	}

	internal void UpdateGamePoint (int GpPoint)
	{
		// The label scrolls from the stored total up to the value passed in; LevelClearScript
		// passes the stored total plus this level's XP.
		ScrollTextScript.Scroll (gamePoint, Game.totalXpPoint, GpPoint, 1f, 6.4f);
		// The stored total is updated after the scroll call is set up, so the scroll starts from
		// the old value.
		Game.totalXpPoint += GameManager.currentXpPoint ;
	}

	internal void UpdateTournamentScore ()
	{
		if (Game.gameType == Game.GameType.Career)
			return ;
		// Both strings must hold integers, or int.Parse throws; GameManager starts them as "0".
		ScrollTextScript.Scroll (tournamentScore, int.Parse (GameManager.tournamentPreScore), int.Parse (GameManager.tournamentScore), 1f, 0f) ;
	}

	internal void DestroyeTutorailObject ()
	{
		// The lookup by tag runs twice; with nothing tagged, the guard fails and nothing is
		// destroyed.
		if (Game.numberOfLevelsUnlocked < 5 && GameObject.FindGameObjectWithTag ("Tutorail"))
			Destroy (GameObject.FindGameObjectWithTag ("Tutorail"));
	}



	#endregion
}
