// Stand-in for the game's Google Play games binding: a sign-in service, not rebuilt. Prints the score.
using UnityEngine;

public class GooglePlayScript
{
	public static void SubmitScore (int score) { Debug.Log ("[Google Play] leaderboard score " + score); }
}
