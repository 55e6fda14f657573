/*
 * Handles a shot request: it rejects shots during reload or game over, prompts for a reload on an
 * empty magazine, and otherwise fires once, then blocks further shots until PlayerScript's
 * reloadingTime passes.
 */
using UnityEngine;

public class GunScript : MonoBehaviour
{
	public static GunScript instance  ;
	public iTween.EaseType recoilEase ;
	public GameObject gunImage ;
	public GameObject gunSparkImage ;
	
	private Vector3 gunImageScale = new Vector3 (0.15f, 0.15f, 1) ;
	internal bool isBusy ;
	private Vector3 gunInitialPos ;
	void Awake ()
	{
		instance = this ;
	}

	void Start ()
	{
		gunSparkImage.SetActive (false) ;
	}

	internal void FireButtonClicked () 
	{
		GamePlayGUI.instance.DestroyeTutorailObject () ;
		// Any shot is refused while the "Reload Gun" clip plays or after the game is over.
		if (this.animation.IsPlaying ("Reload Gun") || Game.gameState == Game.GameState.GameOver)
			return ;
		if (PlayerScript.instance.currentBulletCount == 0) 
		{
			if (!SoundFxManager.instance.dryFireSound.isPlaying)
				SoundFxManager.instance.dryFireSound.Play () ;
			// A new reload prompt is spawned only while no AttackTextScript object still exists,
			// so holding fire on an empty gun doesn't flood the screen.
			if (AttackTextScript.instance)
				return ;
			Instantiate (GamePrefabs.instance.bulletReloadTextPrefeb) ;
			return ;
		}
		
		// isBusy is set after each shot and cleared by FreeTheGun, so a reloadingTime of 0.5 s
		// allows at most two shots per second.
		if (isBusy) 
			return ;
		
		this.audio.Play () ;
		
		GameOperationScript.instance.totalshot ++ ;
		GamePlayGUI.instance.UpdateStats () ;
		gunSparkImage.SetActive (true) ;
		// Cancelling first restarts the timer, so the spark hides 0.1 s after the latest shot.
		this.CancelInvoke ("HideGunSpark") ;
		Invoke ("HideGunSpark", 0.1f) ;
		
		// This sets iTween's shared default ease, which also affects later tweens that don't
		// specify their own.
		iTween.Defaults.easeType = recoilEase ;
		iTween.PunchScale (gunImage, new Vector3 (0.10F, 0.10F, 0.10F), 0.3f) ;
		
		// Stopping the running punch and resetting the scale keeps repeated shots from compounding
		// the pointer's size.
		iTween.Stop (PointerScript.instance.gameObject);
		PointerScript.instance.transform.localScale = gunImageScale ;
		iTween.PunchScale (PointerScript.instance.gameObject, new Vector3 (0.1F, 0.1F, 0.10F), 0.2f) ;
		isBusy = true ;
		Invoke ("FreeTheGun", PlayerScript.instance.reloadingTime) ;
		PointerScript.instance.Shoot () ;
		PlayerScript.instance.currentBulletCount -- ;
		GamePlayGUI.instance.ShowRemaingBullet () ;
		this.animation.Play ("Gun Recoil") ;
		
	}
	
	private void PlayIdleAnimation ()
	{
		this.animation.Play ("Gun Idle") ;
	}
	
	private void GunImagesScale ()
	{
	}
	
	private void FreeTheGun ()
	{
		isBusy = false ;
	}
	
	private void HideGunSpark ()
	{
		gunSparkImage.SetActive (false) ;
	}
}
