using UnityEngine;

/// <summary>
/// Shows the gun chosen in GunSelectorScript on the "Selected Gun Screen".
/// </summary>
public class SelectedGunScript : MonoBehaviour {

	public static SelectedGunScript instance;
	public PackedSprite gunImage;

	void Awake()
	{
		instance = this;
	}

	internal void SetGunImage()
	{
		gunImage.PlayAnim(Game.selectedPlayerIndex);
	}
}
