/*
 * Runs the game-type menu. The normal option sets Game.gameType to Normal and moves the menu
 * camera to gun selection. The tournament option sets Tournament, fixes the gun index to 5 and
 * loads the gameplay scene directly. Start and UpdateGamepoint show the saved XP total.
 */
using UnityEngine;

public class GunTypeSelection : MonoBehaviour {
	
	
	
	public static GunTypeSelection instance;
	
	public GameObject playButton;
	public GameObject tournamentButton;
	
	public TextMesh gamePoint;
	
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		UpdateGamepoint();
	}
	
	
	void PlayNormalGamePlay()
	{
		iTween.PunchScale(playButton,new Vector3(0.2f,0.2f,0.2f),1);
		UIManager.instance.blockInput = false;
		Game.gameType = Game.GameType.Normal;
		MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
	}
	
	void PlayTournament()
	{
		iTween.PunchScale(tournamentButton,new Vector3(0.2f,0.2f,0.2f),1);
		Game.gameType = Game.GameType.Tournament;
		// The tournament path never passes the gun-selection screen, so the gun index is set here.
		Game.selectedPlayerIndex = 5;
		Application.LoadLevel("Game Play");
	}
	
	void BackButtonClicked()
	{
		MainMenuGunFireScript.instance.onMainScreen = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
	}
	
	
	
	internal void UpdateGamepoint()
	{
		gamePoint.text = Game.totalXpPoint.ToString();
	}
}
