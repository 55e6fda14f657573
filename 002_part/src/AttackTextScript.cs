/*
 * Shows a pop-in text that shrinks from 15 times its scale over 0.3 s, then blinks three times and
 * destroys itself about 1.9 s after Start.
 */
using UnityEngine;
using System.Collections;

public class AttackTextScript : MonoBehaviour
{

	public static AttackTextScript instance ;
	// Use this for initialization
	void Start ()
	{
		// The static reference points at the newest instance; once the object is destroyed, Unity
		// compares it as false, which GunScript checks.
		instance = this ;
		iTween.ScaleFrom (this.gameObject, new Vector3 (15f, 15f, 15f), 0.3f) ;
		StartCoroutine (AttackTextBlinking ()) ;
	}
	
	public  IEnumerator AttackTextBlinking ()
	{
		yield return new WaitForSeconds (0.7f) ;
		
		// Each pass hides the text for 0.2 s and shows it for 0.2 s, so the three passes take 1.2
		// s after the first 0.7 s wait.
		for (int i = 0 ; i < 3 ; i ++) 
		{
			this.renderer.enabled = false ;
			yield return new WaitForSeconds (0.2f) ;
			this.renderer.enabled = true ;
			yield return new WaitForSeconds (0.2f) ;
		}
		Destroy (this.gameObject) ;
	}
	
}
