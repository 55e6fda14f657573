/*
 * Makes an object swing back and forth along a fixed line through its starting local position.
 * While translate is on, each physics step changes a signed radius by speed/300, reverses at
 * ±distance, and places the object at that radius along angle. Start randomizes the direction and
 * the starting radius. With startFromBeginning, the renderer is toggled at each reversal.
 */
using UnityEngine;

public class LetterScript : MonoBehaviour {

	public float speed = 3f;
	public float distance = 1f;
	public int direction = -1;
	public bool translate = false;  
	public bool randomDirection = true;
	public float angle;  
	private float radius;
	private Vector2 initialPoint;
	private Transform myTransform;
	public bool startFromBeginning;
	
	private int counter;
		  
	// Use this for initialization  
	void Start () 
	{  
		myTransform = transform;
				if(randomDirection && Random.value < 0.5f)  
		{  
			direction = -direction;  
		}
		initialPoint = transform.localPosition;      
		    	   
		// The sign is flipped so positive angles run clockwise.
		angle *= Mathf.Deg2Rad*-1f; // now we have angle in radians
		// Second random flip, only with randomDirection, so a set direction is kept.
		if(randomDirection && Random.value < 0.5)  
		{  
			direction = -direction;  
		}
		// A starting radius between 0.1 and 90% of distance keeps the first swing inside the
		// reversal bound.
		radius = Random.Range (0.1f,distance*0.9f);
	} 
	   
	Vector2 TranslatePoint(Vector2 point) 
	{
		
		Vector2 translatedPoint;
		// The point argument is ignored. The offset depends only on radius and angle, and a
		// negative radius lands on the opposite side of initialPoint.
		translatedPoint.x = radius * Mathf.Cos(angle);
		translatedPoint.y = radius * Mathf.Sin(angle);  
		return translatedPoint;  
	}  
		  
	void FixedUpdate () 
	{  
		if(translate == true)
		{ 
			// At speed 3 the radius changes by 0.01 per physics step. Once |radius| reaches
			// distance, the direction flips, so the radius stays near -distance to +distance.
			radius += direction * speed/300;
			if(Mathf.Abs(radius) >= distance)  
			{
				
				counter++;
				if(startFromBeginning)
				{
					// Each reversal hides the renderer, except that a hidden renderer is shown
					// when the count is a multiple of 6. It is shown at count 6, hidden at 7, and
					// shown again at 12.
					if(!gameObject.renderer.enabled && counter%6==0)
						gameObject.renderer.enabled = true;
					else
						gameObject.renderer.enabled = false;
				}
				direction = -direction;
			}
			Vector2 p = initialPoint + TranslatePoint(myTransform.localPosition);
			  
			myTransform.localPosition = new Vector3(p.x,p.y,myTransform.localPosition.z);
			
			
		  
		} 
		  
	}  
	
	
}
