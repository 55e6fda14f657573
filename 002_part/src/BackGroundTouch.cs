/*
 * Turns the camera from keyboard keys or touch drags, fires the gun from the bottom-right corner
 * of the screen, and then clamps the resulting rotation.
 */
using UnityEngine;

public class BackGroundTouch : MonoBehaviour
{

	public static bool takeInput = true ;
	public static BackGroundTouch instance ;
	Transform myTransform ;
	public float lerpSpeed = 4f ;

	public Camera camera ;
	public float left, right, up, down ;
	float minX, maxX ;
	float minY, maxY ;

	float velocity ;

	internal float moveSpeed = 8.5f ;
	Vector2 previousPos = Vector2.zero ;
	Vector2 delta ;
	void Awake ()
	{
		// The static flag is reset here because statics survive scene reloads.
		takeInput = true ;
		instance = this ;
	}

	void Start ()
	{
		myTransform = transform ;
		minX = transform.position.x - left ;
		maxX = transform.position.x + right ;

		minY = transform.position.y - down ;
		maxY = transform.position.y + up ;
		delta = Vector3.zero ;
	}

	void Update ()
	{
	
		if (Input.GetKey (KeyCode.A)) 
		{
			// Each key adds 0.05 × 8.5 = 0.425 degrees of turn per frame, so the speed depends on
			// frame rate.
			myTransform.Rotate (-Vector3.up * 0.05f * moveSpeed) ;
		}
		if (Input.GetKey (KeyCode.D)) 
		{
			myTransform.Rotate (Vector3.up * 0.05f * moveSpeed) ;
		}
		if (Input.GetKey (KeyCode.W)) 
		{
			myTransform.Rotate (-Vector3.right * 0.05f * moveSpeed) ;
		}
		if (Input.GetKey (KeyCode.S)) 
		{
			myTransform.Rotate (Vector3.right * 0.05f * moveSpeed) ;
		}
	
	

		foreach (Touch touch in Input.touches) 
		{	

			// A zero previousPos marks that no drag is in progress, so the next touch starts fresh
			// instead of jumping from an old point.
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) 
			{
				previousPos = Vector2.zero ;
			} 
			else 
			{

				// Only the left three quarters of the screen steer; the right quarter is kept for
				// the fire area.
				if (touch.position.x < Screen.width * 3 / 4) 
				{
					Vector2 newPos = camera.ScreenToWorldPoint (touch.position) ;
					if (previousPos == Vector2.zero) 
					{
						previousPos = newPos ;
					} 
					// Moving the finger toward one side gives a negative change, so the view turns
					// the opposite way to the drag, scaled by moveSpeed.
					Vector2 tempChange = (previousPos - newPos) * moveSpeed ;

					// The factor 50 × deltaTime is about 0.83 at 60 fps, so most of the new change
					// is applied each frame, smoothing out touch jitter.
					delta = Vector3.Lerp (delta, tempChange, 50f * Time.deltaTime) ;
					myTransform.Rotate (Vector3.right * delta.y) ;
					myTransform.Rotate (Vector3.up * delta.x) ;
					previousPos = newPos ;
				}
				if (touch.position.x > Screen.width * 3 / 4) 
				{
					// A touch in the bottom quarter of that right strip fires every frame it is
					// held; GunScript's busy flag limits the real rate of fire.
					if (touch.position.y <= Screen.height / 4) 
					{
						GunScript.instance.FireButtonClicked () ;
					}
				}
			}
		}

		float x = transform.localEulerAngles.x ;
		float lx = transform.position.x ;
		// Euler pitch reads 0–360, so 100–350 means tilted too far up and is pinned at 350 (−10°),
		// while 20–100 is pinned at 20; pitch stays between −10° and 20°.
		if (x > 100 && x <= 350) 
		{
			x = 350 ;
		}
		if (x >= 20 && x < 100) 
		{
			x = 20 ;
		}
		// Yaw is held between 150 and 210 degrees and roll is forced to zero, which undoes any
		// roll from the combined rotations.
		myTransform.localEulerAngles = new Vector3 (x, Mathf.Clamp (myTransform.localEulerAngles.y, 150, 210), 0) ;
	}
}
