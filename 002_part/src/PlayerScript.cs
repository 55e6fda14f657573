/*
 * Sets up the player's gun: it attaches to the main camera at a fixed offset, applies the
 * tournament damage and magazine values, then fills the magazine.
 */
using UnityEngine ;

public  class PlayerScript : MonoBehaviour
{
	public float reloadingTime = 0.5f ;
	public float damagePoint = 50f ;
	public float maxBulletCount = 50f ;
	public float playerMaxHealth = 100 ;
	internal float currentBulletCount ;
	internal float currentHealth ;
	
	#region Singleton pattern
	
	public static PlayerScript instance = null ;
	
	void Awake ()
	{
		instance = this ;
		// Health is set in Awake, before GamePlayGUI reads it in its delayed call.
		currentHealth = playerMaxHealth ;
	}
	
	#endregion
	
	// Use this for initialization
	
	void Start ()
	{
		// Parenting to the camera makes the gun follow the camera's rotation from BackGroundTouch.
		transform.parent = Camera.main.transform ;
		transform.position = new Vector3 (-2.96f, -1.86f, 0f) ;
		if (Game.gameType == Game.GameType.Tournament)
		{
			damagePoint = 60f ;
			maxBulletCount = 50f ;
		}
		// The magazine is filled after the tournament override, so it always starts at the final
		// maxBulletCount.
		currentBulletCount = maxBulletCount ;
	}
	
	internal void Reload ()
	{
		currentBulletCount = maxBulletCount ;
		GamePlayGUI.instance.ShowRemaingBullet () ;
		
	}
	
}
