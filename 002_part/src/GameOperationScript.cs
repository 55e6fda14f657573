using UnityEngine;

/// <summary>
/// Shot counts of the current play.
/// </summary>
public class GameOperationScript : MonoBehaviour
{
	public static GameOperationScript instance ;
	internal int totalshot ;
	internal int totalHit ;
	internal int headShot ;

	void Awake ()
	{
		instance = this ;
	}

	/// <summary>
	/// The percentage of shots that hit, 0 with no shot.
	/// </summary>
	internal float PlayerRank ()
	{
		if (totalshot == 0)
			return 0 ;
		return totalHit * 100f / totalshot ;
	}
}
