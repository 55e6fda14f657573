using UnityEngine;

/// <summary>
/// Main menu controller: the main screen's Play button, the game point texts and the tournament flag.
/// </summary>
public class UIController : MonoBehaviour {

	internal static UIController instance;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
		AppprixManager.onTournamentInfoFetched += OnTournamentInfoFetched;
	}

	void OnDisable()
	{
		AppprixManager.onTournamentInfoFetched -= OnTournamentInfoFetched;
	}

	void OnTournamentInfoFetched(bool showTournamentButton)
	{
		Game.isTournamentFound = showTournamentButton;
	}

	void PlayButtonClicked()
	{
		// Stops the menu gunfire sound while away from the main screen.
		MainMenuGunFireScript.instance.onMainScreen = true;
		if(Game.isTournamentFound)
		{
			MainMenuCameraMovement.instance.MoveCameraTo("Game Type Selection");
		}
		else
		{
			Game.gameType = Game.GameType.Normal;
			MainMenuCameraMovement.instance.MoveCameraTo("Gun Selection Screen");
		}
	}

	internal void UpdateMainMenuGui()
	{
		GunTypeSelection.instance.UpdateGamepoint();
		ScrollGunSelectionScript.instance.UpdateGamepoint();
		LevelSelectionScreen.intance.UpdateGamepoint();
	}
}
