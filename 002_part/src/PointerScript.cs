using UnityEngine;

/// <summary>
/// The crosshair: a shot hits the nearest live zombie that the camera's aim passes through.
/// </summary>
public class PointerScript : MonoBehaviour
{
	public static PointerScript instance ;
	// A zombie is an upright cylinder: the body from its feet up to bodyHeight, the head above it.
	public float bodyHeight = 1.5f ;
	public float bodyRadius = 0.5f ;
	public float headHeight = 0.4f ;
	public float headRadius = 0.3f ;

	void Awake ()
	{
		instance = this ;
	}

	internal void Shoot ()
	{
		Transform cam = Camera.main.transform ;
		Vector3 aim = cam.forward ;
		ZombieScript target = null ;
		bool isHeadShot = false ;
		float nearest = float.MaxValue ;
		foreach (ZombieScript zombie in ZombieManager.instance.zombies) 
		{
			// Where the aim passes closest to the zombie's upright axis, seen from above.
			Vector3 offset = zombie.transform.position - cam.position ;
			float t = (offset.x * aim.x + offset.z * aim.z) / (aim.x * aim.x + aim.z * aim.z) ;
			if (t <= 0 || t >= nearest)
				continue ;
			Vector3 point = cam.position + aim * t - zombie.transform.position ;
			float side = new Vector3 (point.x, 0, point.z).magnitude ;
			if (point.y >= bodyHeight && point.y < bodyHeight + headHeight && side < headRadius)
				isHeadShot = true ;
			else if (point.y >= 0 && point.y < bodyHeight && side < bodyRadius)
				isHeadShot = false ;
			else
				continue ;
			target = zombie ;
			nearest = t ;
		}
		if (target == null) 
		{
			Destroy (Instantiate (GamePrefabs.instance.floorSparkPrefebPfx, cam.position + aim * 10, Quaternion.identity), 1f) ;
			return ;
		}
		GameOperationScript.instance.totalHit ++ ;
		if (isHeadShot)
			GameOperationScript.instance.headShot ++ ;
		target.Hit (PlayerScript.instance.damagePoint, isHeadShot) ;
	}
}
