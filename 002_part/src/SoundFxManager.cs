/*
 * Gives other scripts a static handle to three audio sources, set on the instance that woke last.
 */
using UnityEngine;

public class SoundFxManager : MonoBehaviour
{
	public static SoundFxManager instance ;
	public AudioSource dryFireSound ;
	public AudioSource screenTappedSound ;
	public AudioSource gunReloadSound ;

	void Awake ()
	{
		instance = this ;
	}
}
