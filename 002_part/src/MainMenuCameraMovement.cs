using UnityEngine;

/// <summary>
/// Moves the menu camera between the screens, which are objects spread along the menu.
/// </summary>
public class MainMenuCameraMovement : MonoBehaviour {

	public static MainMenuCameraMovement instance;
	public float moveTime = 1f;

	void Awake()
	{
		instance = this;
	}

	internal void MoveCameraTo(string screenName)
	{
		Vector3 target = GameObject.Find(screenName).transform.position;
		iTween.Stop(gameObject);
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		iTween.MoveTo(gameObject, new Vector3(target.x, target.y, transform.position.z), moveTime);
	}
}
