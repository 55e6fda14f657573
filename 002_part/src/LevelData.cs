/*
 * Holds per-level tuning: spawn gaps, a speed factor and zombie index and count pairs for each
 * career level, plus one set for tournaments.
 */
using UnityEngine;

[System.Serializable]
public class LevelInfo
{
	public float generationGap1;
	public float generationGap2;
	public float speedFactor;
	public Vector2[] zombieIndicesAndCount;

}

public class LevelData : MonoBehaviour
{
	public static LevelData instance;
	public LevelInfo[] levelInfoData;
	public LevelInfo tournamentLevelData;
	void Awake()
	{
		instance = this;
		// The level count is taken from the length of the inspector array.
		Game.totalLevel = levelInfoData.Length;
	}

	void Start()
	{
	

	}


}
