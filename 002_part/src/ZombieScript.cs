/*
 * Moves a zombie flat across the ground toward the main camera, which stands for the player, and
 * once within reach strikes on a timer until the player's health reaches 0 and the game ends. Hit
 * lowers health; a kill adds score, updates the tournament score and the GUI, reports to
 * ZombieManager and destroys the object.
 */
using UnityEngine;

/// <summary>
/// Walks to the player and attacks in reach; a hit takes health and a head shot kills.
/// </summary>
public class ZombieScript : MonoBehaviour
{
	public float health = 100f ;
	public float speed = 1.5f ;
	public float attackDamage = 10f ;
	public float attackGap = 1.5f ;
	public float reach = 1.5f ;
	public int scorePoint = 10 ;
	private float attackTimer ;
	private bool isDead ;

	void Update ()
	{
		if (isDead || Game.gameState == Game.GameState.GameOver)
			return ;
		Vector3 player = Camera.main.transform.position ;
		Vector3 toPlayer = new Vector3 (player.x - transform.position.x, 0, player.z - transform.position.z) ;
		if (toPlayer.magnitude > reach) 
		{
			transform.position += toPlayer.normalized * speed * Time.deltaTime ;
			return ;
		}
		// attackTimer starts at 0, so the first strike lands on the zombie's first frame in reach,
		// and later strikes come attackGap seconds apart.
		attackTimer -= Time.deltaTime ;
		if (attackTimer > 0)
			return ;
		attackTimer = attackGap ;
		PlayerScript.instance.currentHealth = Mathf.Max (0, PlayerScript.instance.currentHealth - attackDamage) ;
		GamePlayGUI.instance.PlayerRemaingHealth () ;
		Instantiate (GamePrefabs.instance.attackTextPrefeb) ;
		if (PlayerScript.instance.currentHealth <= 0) 
		{
			GamePlayGUI.instance.ShowGameOverEffect () ;
			GameManager.instance.GameIsOver () ;
		}
	}

	internal void Hit (float damage, bool isHeadShot)
	{
		if (isDead)
			return ;
		Destroy (Instantiate (GamePrefabs.instance.bloodPrefeb, transform.position + Vector3.up, Quaternion.identity), 1f) ;
		// A head shot subtracts all the remaining health, so health lands on exactly 0 and the
		// kill path always follows.
		health -= isHeadShot ? health : damage ;
		if (health > 0)
			return ;
		isDead = true ;
		GameManager.noOfZombieKilled ++ ;
		GameManager.instance.currentScore += scorePoint ;
		GameManager.tournamentPreScore = GameManager.tournamentScore ;
		GameManager.tournamentScore = AppprixManager.GetScoreString (GameManager.tournamentScore, scorePoint) ;
		GamePlayGUI.instance.UpdateStats () ;
		GamePlayGUI.instance.UpdateTournamentScore () ;
		ZombieManager.instance.ZombieKilled (this) ;
		Destroy (gameObject) ;
	}
}
