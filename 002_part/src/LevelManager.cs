/*
 * Holds the current level index across scene reloads and a scene singleton.
 */
using UnityEngine ;

public  class LevelManager : MonoBehaviour
{

	public static int currentLevelIndex ;

	#region Singleton pattern

	public static LevelManager instance = null ;
	
	void Awake ()
	{
		instance = this ;
	}
	
	#endregion

}
