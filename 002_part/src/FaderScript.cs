using UnityEngine;

/// <summary>
/// The dark fader shown behind a popup.
/// </summary>
public class FaderScript : MonoBehaviour {

	public static FaderScript instance;

	void Awake()
	{
		instance = this;
	}

	internal void BringItForward()
	{
		renderer.enabled = true;
	}

	internal void BringItBack()
	{
		renderer.enabled = false;
	}
}
