using UnityEngine;

/// <summary>
/// While enabled, drifts its object smoothly between random points about where it was when enabled.
/// </summary>
public class SmoothRandomPosition : MonoBehaviour {

	public float range = 0.3f;
	public float speed = 1f;

	private Vector3 centre;
	private Vector3 target;

	void OnEnable()
	{
		centre = transform.position;
		target = centre;
	}

	void Update()
	{
		if(Vector3.Distance(transform.position, target) < 0.01f)
			target = centre + new Vector3(Random.Range(-range, range), Random.Range(-range, range), 0);
		transform.position = Vector3.Lerp(transform.position, target, speed * Time.deltaTime);
	}
}
