/*
 * Fills a UIScrollList in Start with one gun item per Game.totalNoOfGuns. Each item's
 * GunItemScript is kept in gunItems by gun index, so GunItemScript can refresh a single entry
 * after an unlock. The screen shows the saved XP total. Back returns to the main screen, or to
 * game-type selection when a tournament was found.
 */
using UnityEngine;

public class ScrollGunSelectionScript : MonoBehaviour {
	
	
	public static ScrollGunSelectionScript instance;
	public GameObject gunItemPrefab;
	
	public UIScrollList scrollList;
	
	public GunItemScript[] gunItems;
	
	
	public TextMesh gamePoint;
	void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		PopulateScrollList();
		gamePoint.text = Game.totalXpPoint.ToString();
	}
	
	void PopulateScrollList()
	{
		// The array is sized before AddItem fills it, so gunItems[i] always holds the item set up
		// with index i.
		gunItems = new GunItemScript[Game.totalNoOfGuns];
		for(int i=0;i<Game.totalNoOfGuns;i++)
		{
			AddItem(i);
		}
	}
	
	void AddItem(int index)
	{
		GameObject go = Instantiate(gunItemPrefab,Vector3.zero,Quaternion.identity) as GameObject;
		scrollList.AddItem(go);
		go.GetComponent<GunItemScript>().ApplySettings(index);
		go.transform.localEulerAngles = new Vector3(0,180,0);
		gunItems[index] = go.GetComponent<GunItemScript>();
	}
	
	void BackButtonClicked()
	{
		if(!Game.isTournamentFound)
		{
			// onMainScreen is cleared only on this route, so the menu gun sound plays again on the
			// main screen.
			MainMenuGunFireScript.instance.onMainScreen = false;
			MainMenuCameraMovement.instance.MoveCameraTo("Main Screen");
		}
		else
		{
			MainMenuCameraMovement.instance.MoveCameraTo("Game Type Selection");
		}
	}
	
	internal void UpdateGamepoint()
	{
		gamePoint.text = Game.totalXpPoint.ToString();
	}
	
	internal void Refresh()
	{
		for(int i=0;i<Game.totalNoOfGuns;i++)
		{
		}
	}
}
