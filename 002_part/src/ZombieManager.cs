using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Brings the level's zombies one after another while playing, and ends the level when the last
/// one dies.
/// </summary>
public class ZombieManager : MonoBehaviour
{
	public static ZombieManager instance ;
	public GameObject[] zombiePrefabs ;
	// Zombies come in this far ahead of the player, spread across this width.
	public float spawnDistance = 20f ;
	public float spawnWidth = 8f ;
	internal List<ZombieScript> zombies = new List<ZombieScript> () ;
	private LevelInfo levelInfo ;
	private List<int> spawnQueue = new List<int> () ;
	private int spawned ;
	private int killed ;
	private float spawnTimer ;

	void Awake ()
	{
		instance = this ;
	}

	void Start ()
	{
		if (Game.gameType == Game.GameType.Tournament)
			levelInfo = LevelData.instance.tournamentLevelData ;
		else
			levelInfo = LevelData.instance.levelInfoData [LevelManager.currentLevelIndex] ;
		// x is which zombie prefab, y how many of it.
		foreach (Vector2 entry in levelInfo.zombieIndicesAndCount)
			for (int i = 0 ; i < (int)entry.y ; i ++)
				spawnQueue.Add ((int)entry.x) ;
	}

	void Update ()
	{
		if (Game.gameState != Game.GameState.Playing || spawned >= spawnQueue.Count)
			return ;
		spawnTimer -= Time.deltaTime ;
		if (spawnTimer > 0)
			return ;
		spawnTimer = Random.Range (levelInfo.generationGap1, levelInfo.generationGap2) ;
		Vector3 player = Camera.main.transform.position ;
		Vector3 position = new Vector3 (player.x + Random.Range (-spawnWidth, spawnWidth) / 2, 0, player.z - spawnDistance) ;
		GameObject go = Instantiate (zombiePrefabs [spawnQueue [spawned]], position, Quaternion.identity) as GameObject ;
		ZombieScript zombie = go.GetComponent<ZombieScript> () ;
		zombie.speed *= levelInfo.speedFactor ;
		zombies.Add (zombie) ;
		spawned ++ ;
	}

	internal void ZombieKilled (ZombieScript zombie)
	{
		zombies.Remove (zombie) ;
		killed ++ ;
		if (killed == spawnQueue.Count && Game.gameState == Game.GameState.Playing) 
		{
			Game.gameState = Game.GameState.Finish ;
			Instantiate (GamePrefabs.instance.levelClearPrefeb) ;
		}
	}

	internal void PauseZombieAnim ()
	{
		foreach (ZombieScript zombie in zombies)
			zombie.enabled = false ;
	}

	internal void ResumeZombieAnim ()
	{
		foreach (ZombieScript zombie in zombies)
			zombie.enabled = true ;
	}
}
