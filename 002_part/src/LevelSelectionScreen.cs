/*
 * Pages the level-button container across three screens. Next and previous move a page index
 * between 0 and 2 and tween the container to an x offset of 9 units per page. The button that
 * would leave that range is hidden. The screen also shows the saved XP total and returns to gun
 * selection on back.
 */
using UnityEngine;

public class LevelSelectionScreen : MonoBehaviour {
	
	
	public static LevelSelectionScreen intance;
	public Transform levelButtonContainer;
	
	
	private int currentScreenIndex;
	
	public GameObject nextButton;
	public GameObject previousButton;
	
	public TextMesh gamePoint;
	
	private void Awake()
	{
		intance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		previousButton.SetActive(false);
		gamePoint.text = Game.totalXpPoint.ToString();
	}
	
	void NextButtonClicked()
	{
		previousButton.SetActive(true);
		currentScreenIndex ++;
		// The target is relative to this object's position: page 2 moves the container to x + 18
		// over 1 second.
		iTween.MoveTo(levelButtonContainer.gameObject,
							transform.position + new Vector3(currentScreenIndex * 9,0,0), 1);
	
		// Page 2 is the last, matching the three pages LevelButtonGenerator builds.
		if(currentScreenIndex == 2)
		{
			nextButton.SetActive(false);
		}
	}
	
	void PreviousButtonClicked()
	{
		nextButton.SetActive(true);
		currentScreenIndex --;
		iTween.MoveTo(levelButtonContainer.gameObject,
							transform.position + new Vector3(currentScreenIndex * 9,0,0), 1);
	
		if(currentScreenIndex == 0)
		{
			previousButton.SetActive(false);
		}
	}
	
	internal void UpdateGamepoint()
	{
		gamePoint.text = Game.totalXpPoint.ToString();
	}
	
	void BackButtonClicked()
	{
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
	}
}
