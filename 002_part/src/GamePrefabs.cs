/*
 * Holds prefab references assigned in the scene and exposes them through a static instance set in
 * Awake, so other scripts can spawn them.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour {
	
	
	public static GamePrefabs instance;
	
	public GameObject bloodPrefeb;
	public GameObject pausePrefeb;
	public GameObject gameOverPrefeb;
	public GameObject levelClearPrefeb;
	public GameObject attackTextPrefeb;
	public GameObject bulletReloadTextPrefeb;
	
	public GameObject floorSparkPrefebPfx;
	
	
	public GameObject tutorailPrefeb;
	
	void Awake()
	{
		instance = this;
	}
}
