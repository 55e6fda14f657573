/*
 * Fires the gun on every physics step while the button is held; GunScript throttles the actual
 * shot rate.
 */
using UnityEngine;

public class FireButtonScript : MonoBehaviour
{

	bool isTouched ;

	void Start ()
	{
	
	}

	void FixedUpdate ()
	{
		if (!isTouched)
			return ;

		GunScript.instance.FireButtonClicked () ;

	}

	void OnMouseDown ()
	{
		isTouched = true ;

	}

	void OnMouseUp ()
	{
		isTouched = false ;
	}
}
