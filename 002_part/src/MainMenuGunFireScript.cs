/*
 * Toggles a spark object and plays a gun sound, skipping the sound while onMainScreen is true. The
 * static instance lets menu screens clear that flag.
 */
using UnityEngine;

public class MainMenuGunFireScript : MonoBehaviour {
	
	
	public static MainMenuGunFireScript instance;
	public GameObject sparkGo;
	public AudioSource gunFireSound;
	
	internal bool onMainScreen;
	
	void Awake()
	{
		instance = this;
	}
	
	void ShowSpark()
	{
		sparkGo.SetActive(true);
	}
	
	void HideSpark()
	{
		sparkGo.SetActive(false);
	}
	
	void PlayGunFireSound()
	{
		if(!onMainScreen)
			gunFireSound.Play();
		
	}
}
