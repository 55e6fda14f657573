/*
 * Sets up one level-select button. ApplySettings stores a zero-based level index. Unlocked levels
 * show the earned rank sprite or, with no rank, a centered two-digit level number. Locked levels
 * clear their texts, hide the rank and disable the button. Clicking stores the index in
 * LevelManager.currentLevelIndex and loads the gameplay scene.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {
	
	
	public TextMesh levelNumberText;
	public PackedSprite rankImage;
	public PackedSprite lockImage;
	public TextMesh centerLevelNoText;
	public int levelIndex;
	
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	
	internal void ApplySettings(int _levelIndex)
	{
		levelIndex = _levelIndex;
		
		SetLevelNoText(levelNumberText);
		
		
		// Indices below numberOfLevelsUnlocked are playable: with 3 unlocked, indices 0 to 2
		// (levels 01 to 03).
		if(levelIndex < Game.numberOfLevelsUnlocked)
		{
			lockImage.gameObject.SetActive(false);
		
			GetPlayerRank();
		}
		else 
		{
			
			levelNumberText.text = string.Empty;
			centerLevelNoText.text = string.Empty;
			rankImage.gameObject.SetActive(false);
			GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}
	
	void GetPlayerRank()
	{
		int rank = 0;
		// An index past the end of playerRankInLevel counts as rank 0, which is treated as no
		// rank.
		if(levelIndex < Game.playerRankInLevel.Length)
			rank = Game.playerRankInLevel[levelIndex];
		
		centerLevelNoText.fontSize = 60;
		
		if(rank > 0)
		{
			// Ranks start at 1 and animation indices start at 0, hence rank - 1.
			rankImage.PlayAnim(rank - 1);
			centerLevelNoText.gameObject.SetActive(false);
		}
		else
		{
			rankImage.gameObject.SetActive(false);
			levelNumberText.text = string.Empty;
			centerLevelNoText.fontSize = 40;
			SetLevelNoText(centerLevelNoText);
		}
	}
	
	
	
	void OnLevelClicked()
	{
		iTween.PunchScale(gameObject,new Vector3(0.2f,0.2f,0.2f),1);
		LevelManager.currentLevelIndex = levelIndex;
		Application.LoadLevel("Game Play");
		
	}	

	void SetLevelNoText(TextMesh levelno)
	{
		// Indices 0 to 8 show 01 to 09; index 9 and above show 10, 11 and so on.
		if(levelIndex < 9)
			levelno.text = "0" + (levelIndex+ 1);
		else
			levelno.text = (levelIndex + 1).ToString();
	}
}
