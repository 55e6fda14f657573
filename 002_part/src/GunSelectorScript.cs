/*
 * Runs the gun-selection screen with six fixed gun buttons. Start labels each gun "LV" plus its
 * unlocking level from GameConstant.unlockingGunLevelNo, then hides the lock icons of guns whose
 * level has been reached. Each gun handler stores a fixed index in Game.selectedPlayerIndex,
 * punches that gun's scale, calls SelectedGunScript.SetGunImage and moves the menu camera to the
 * selected-gun screen. The back button returns to the main screen.
 */
using UnityEngine;

public class GunSelectorScript : MonoBehaviour {
	
	
	public GameObject[] guns;
	public TextMesh[] gunLevelUnlockText;
	public GameObject[] loackIconImages;
	
	
	// Use this for initialization
	void Start () 
	{
		// Indices 0 to 5 are written out by hand, so gunLevelUnlockText and unlockingGunLevelNo
		// each need at least six entries.
		gunLevelUnlockText[0].text = "LV" + GameConstant.unlockingGunLevelNo[0].ToString();
		gunLevelUnlockText[1].text = "LV" + GameConstant.unlockingGunLevelNo[1].ToString();
		gunLevelUnlockText[2].text = "LV" + GameConstant.unlockingGunLevelNo[2].ToString();
		gunLevelUnlockText[3].text = "LV" + GameConstant.unlockingGunLevelNo[3].ToString();
		gunLevelUnlockText[4].text = "LV" + GameConstant.unlockingGunLevelNo[4].ToString();
		gunLevelUnlockText[5].text = "LV" + GameConstant.unlockingGunLevelNo[5].ToString();
		
		GunStatus();
	}

	void BackButtonClicked()
	{
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
	}	
	
	/// <summary>
	/// The six handlers use indices 0 to 5 in the order they appear. The same index picks both the
	/// stored selection and the guns entry that is punched, so guns must be ordered to match.
	/// </summary>
	void PistolButtonClicked()
	{
		Game.selectedPlayerIndex = 0;
		iTween.PunchScale(guns[0],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void RifelButtonClicked()
	{
		Game.selectedPlayerIndex = 1;
		iTween.PunchScale(guns[1],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void AkFourtySevenClicked()
	{
		Game.selectedPlayerIndex = 2;
		iTween.PunchScale(guns[2],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void SpasButtonClicked()
	{
		Game.selectedPlayerIndex = 3;
		iTween.PunchScale(guns[3],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void ShotGunButtonClicked()
	{
		Game.selectedPlayerIndex = 4;
		iTween.PunchScale(guns[4],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void MSixteenClicked()
	{
		Game.selectedPlayerIndex = 5;
		iTween.PunchScale(guns[5],new Vector3(0.2f,0.2f,0.2f),1);
		SelectedGunScript.instance.SetGunImage();
		UIManager.instance.blockInput = false;
		MainMenuCameraMovement.instance.MoveCameraTo("Selected Gun Screen");
	}
	
	void GunStatus()
	{
		
		
		// The loop runs to loackIconImages.Length, so unlockingGunLevelNo needs at least as many
		// entries. Icons are only ever hidden, never shown again: with 4 levels unlocked, a gun
		// needing level 5 keeps its lock.
		for(int i=0;i<loackIconImages.Length;i++)
		{
			if(Game.numberOfLevelsUnlocked >= GameConstant.unlockingGunLevelNo[i])
				loackIconImages[i].SetActive(false);
		}
		
	}
}
