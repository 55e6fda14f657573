/*
 * Picks one random index at start and applies it to both the background and floor materials, so
 * the two textures match.
 */
using UnityEngine;

public class BackGroundChanger : MonoBehaviour
{

	public Texture2D[] bGTextures ;
	public Texture2D[] bGFloorTextures ;
	public Material[] backgroundMaterials ;
	
	void Start()
	{
		// The index range comes from bGTextures, so bGFloorTextures needs at least as many
		// entries.
		int randomIndex = Random.Range (0, bGTextures.Length) ;
		backgroundMaterials[0].mainTexture = bGTextures[randomIndex] ;
		backgroundMaterials[1].mainTexture = bGFloorTextures[randomIndex] ;
	}
}
