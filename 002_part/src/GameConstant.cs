/// <summary>
/// Fixed values of the six guns, by gun index.
/// </summary>
public static class GameConstant
{
	public static int[] reqGamePoint = { 0, 100, 250, 400, 600, 900 } ;
	public static float[] gunDamage = { 35, 40, 45, 55, 60, 50 } ;
	// Seconds between shots.
	public static float[] gunFireRate = { 0.5f, 0.35f, 0.25f, 0.8f, 1f, 0.15f } ;
	public static int[] capacity = { 12, 30, 30, 8, 6, 50 } ;
	public static int[] unlockingGunLevelNo = { 1, 5, 10, 15, 20, 25 } ;
}
