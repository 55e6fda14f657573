/*
 * Starts the game on the first A or D key press or tap, plays a tap sound, and ignores taps once
 * the game is finished or over.
 */
using UnityEngine;

public class InputScript : MonoBehaviour
{
	public static InputScript instance ;
	float gravity = 22;
	float impulseForce = 6.5f;

	void Start ()
	{
		instance = this ;
		// Moving 1000 units off on each axis keeps the object away from where it is tapped for 0.5
		// s, after which BringItOnScreen moves it back exactly.
		transform.position += new Vector3 (1000, 1000, 1000) ;

		Invoke ("BringItOnScreen", 0.5f) ;
	}

	void BringItOnScreen ()
	{
		transform.position -= new Vector3 (1000, 1000, 1000) ;
	}

	void Update ()
	{
		// BackGroundTouch also turns the camera on these same keys, so the first press both starts
		// the game and turns the view.
		if (Input.GetKeyDown (KeyCode.A)) {
			if (Game.gameState == Game.GameState.Start) 
			{
				GameManager.instance.StartGame () ;
			}
			SoundFxManager.instance.screenTappedSound.Play () ;
	
		} else if (Input.GetKeyDown (KeyCode.D)) {
			if (Game.gameState == Game.GameState.Start) 
			{
				GameManager.instance.StartGame () ;
			}
			SoundFxManager.instance.screenTappedSound.Play () ;
		
		} 
	}
	void OnMouseDown ()
	{
		// OnMouseDown only fires while this object's collider is under the pointer; GameManager
		// disables the object at game over.
		if (Game.gameState == Game.GameState.Finish || Game.gameState == Game.GameState.GameOver)
			return ;
		if (Game.gameState == Game.GameState.Start) 
		{
			GameManager.instance.StartGame () ;
		}
		
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		SoundFxManager.instance.screenTappedSound.Play () ;
	}
}
