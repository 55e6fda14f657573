/*
 * Drives one entry in the gun list. ApplySettings stores the gun index, shows that gun's sprite
 * frames and stats from GameConstant tables, and shows either the start button or the unlock
 * controls, based on Game.playerUnlockedStatus. Clicking an unlocked gun selects it and moves the
 * menu camera to level selection. Clicking a locked gun tries to buy it with XP: the cost is
 * deducted, the gun is marked unlocked, its list entry in ScrollGunSelectionScript is reapplied
 * and settings are saved.
 */
using UnityEngine;

public class GunItemScript : MonoBehaviour {
	
	
	public static GunItemScript instance;
	public PackedSprite image;
	public PackedSprite gunTital;
	public GameObject lockImage;
	
	internal int myItemIndex;
	
	public TextMesh damageText;
	public TextMesh fireRateText;
	public TextMesh capacity;
	
	
	public GameObject startButton;
	public GameObject unloackButton;
	public GameObject gpBarGfx;
	public TextMesh reqGamePointToUnloack;
	public GameObject gamePointGfx;
	
	void SetImage()
	{
		image.PlayAnim(myItemIndex);
		gunTital.PlayAnim(myItemIndex);
	}
	
	internal void ApplySettings(int index) 
	{
		myItemIndex = index;
		image.PlayAnim(index);	
		gunTital.PlayAnim(index);
		SetgunProp();
		
		CancelInvoke("SetImage");
		// SetImage replays this gun's frame every 0.1 s. CancelInvoke first stops repeated
		// ApplySettings calls from stacking a second repeating timer.
		InvokeRepeating("SetImage",0.1f,0.1f);
		
		if(Game.playerUnlockedStatus[myItemIndex] == 1)
		{
			lockImage.SetActive(false);
			startButton.SetActive(true);
			
			unloackButton.SetActive(false);
			gpBarGfx.SetActive(false);
			gamePointGfx.SetActive(false);
			reqGamePointToUnloack.text = string.Empty;
		}
		else
		{
			lockImage.SetActive(true);
			reqGamePointToUnloack.text = GameConstant.reqGamePoint[myItemIndex].ToString();
			unloackButton.SetActive(true);
			gpBarGfx.SetActive(true);
			gamePointGfx.SetActive(true);
			startButton.SetActive(false);
		}
		
	}
	
	void OnButtonClicked()
	{
		if(Game.playerUnlockedStatus[myItemIndex] == 1)
		{
			iTween.PunchScale(gameObject,new Vector3(0.2f,0.2f,0.2f),1);
			Game.selectedPlayerIndex = myItemIndex;
			UIManager.instance.blockInput = false;
			MainMenuCameraMovement.instance.MoveCameraTo("Level Selection Screen");
		}
		else
		{
			OnUnloackGunButtonClicked();
		}
	}
	
	void OnUnloackGunButtonClicked()
	{
		
		// Only a cost strictly above the held XP blocks the purchase. Equal is enough: 500 XP buys
		// a 500-point gun and leaves 0.
		if(GameConstant.reqGamePoint[myItemIndex] > Game.totalXpPoint)
		{
			NativeAlertManager.instance.ShowAlertWindowWithButton("Access Denied !!", 
			"You need to collect " + GameConstant.reqGamePoint[myItemIndex].ToString() + " to unlock this Gun.",
			"Close");
			return;
		}
		
		Game.totalXpPoint -= GameConstant.reqGamePoint[myItemIndex];
		UIController.instance.UpdateMainMenuGui();
		
		Game.currentGunIndexForUnloack = myItemIndex;
		Game.playerUnlockedStatus[myItemIndex] = 1;
		// Reapplying the shared list entry at this index swaps the lock, bar and unlock button for
		// the start button.
		ScrollGunSelectionScript.instance.gunItems[myItemIndex].ApplySettings(myItemIndex);
		Game.SaveGameSettings();
	}
	
	void SetgunProp()
	{	
		damageText.text = "DAMAGE         " + GameConstant.gunDamage[myItemIndex];
		// The table value is inverted and rounded to two places, so a value of 0.15 shows as 6.67
		// / sec.
		fireRateText.text = "FIRE RATE       " + System.Math.Round(1/GameConstant.gunFireRate[myItemIndex],2) + " / sec";
		capacity.text = "CARTRIDGE    " + GameConstant.capacity[myItemIndex];	
	}
	
}
