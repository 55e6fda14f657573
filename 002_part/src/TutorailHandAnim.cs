using UnityEngine;

/// <summary>
/// Swings the tutorial hand left and right at one unit per second in local x.
/// </summary>
public class TutorailHandAnim : MonoBehaviour {
	
	private Transform myTransform;
	private int dir=1;
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		myTransform.Translate(Vector3.right * dir * Time.deltaTime);
		
		// Direction flips outside the band 1.2 to 3.3; because it uses two separate ifs, a start
		// outside the band still turns back toward it.
		if(myTransform.localPosition.x < 1.2f)
			dir = 1 ;
		if(myTransform.localPosition.x > 3.3f)
			dir = -1 ;
	}
}
