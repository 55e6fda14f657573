/*
 * Plays the main-menu intro. Start records the play and store buttons' positions and drops the
 * buttons lower. It then tweens the boy and bird larger and sideways, and the title in from above.
 * At 30% of animationDuration, the bird's tweens are stopped and its SmoothRandomPosition script
 * takes over. A coroutine springs the buttons back, spins the play button and plays whopSound
 * twice.
 */
using UnityEngine;
using System.Collections;

public class MainMenuEffects : MonoBehaviour {

	public GameObject playButton;
	public GameObject storeButton;
	
	public GameObject boy;
	public GameObject bird;
	public GameObject title;
	
	public AudioSource whopSound;
	
	private Vector3 playButtonInitialPos;
	private Vector3 storeButtonInitialPos;
	public SmoothRandomPosition birdRandomPosScript;
	public SmoothRandomPosition boyRandomPosScript;
	public float gap = 0.5f;
	public float delay = 1f;
	
	public float animationDuration = 15;
	// Use this for initialization
	void Start () 
	{
		
		playButtonInitialPos = playButton.transform.position;
		playButton.transform.position -= new Vector3(0,3,0);
				
		storeButtonInitialPos = storeButton.transform.position;
		storeButton.transform.position -= new Vector3(0,2,0);
		
		// iTween defaults are global and apply to every later call that gives no ease type, which
		// is why the coroutine switches them explicitly.
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		iTween.ScaleTo(boy,boy.transform.localScale * 2.5f,animationDuration);
		iTween.ScaleTo(bird,bird.transform.localScale * 3.5f,animationDuration);

		
		iTween.MoveBy(bird,new Vector3(2.7f,1,0),animationDuration);
		iTween.MoveBy(boy,new Vector3(0.5f,-0,0),animationDuration);
		iTween.MoveFrom(title,new Vector3(0,5,0),animationDuration*0.4f);
		
		// With the default 15, the bird switches to random movement at 4.5 s. Only the bird is
		// stopped, so the boy keeps scaling and moving for the full 15 s.
		Invoke("ActivateRandomMovementScript",animationDuration*0.3f);
		StartCoroutine(PlayButtonAnimation());
	}
	
	void ActivateRandomMovementScript()
	{
		iTween.Stop(bird);
		
		birdRandomPosScript.enabled = true;
	}
	
	 IEnumerator PlayButtonAnimation()
	 {
		yield return new WaitForSeconds(0.5f);
		// Spring easing applies to the two return moves. The default is set back to easeOutExpo
		// before the spin, so each switch must precede the calls it targets.
		iTween.Defaults.easeType = iTween.EaseType.spring;
		iTween.MoveTo(playButton,playButtonInitialPos,1);
		iTween.MoveTo(storeButton,storeButtonInitialPos,1);
		
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		// 180*8 is 1440 degrees, four full turns in one second.
		iTween.RotateAdd(playButton,new Vector3(0,0,180*8),1);
		
		yield return new WaitForSeconds(0.2f);
		whopSound.Play();
		yield return new WaitForSeconds(0.2f);
		whopSound.Play();
		
	 }

}
