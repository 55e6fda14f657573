/*
 * Minimal test screen that listens for tournament availability while enabled. It draws two
 * centered buttons, one to open the tournament screen and one to post a fixed score.
 */
using UnityEngine;

public class DemoScene : MonoBehaviour
{

    void OnEnable ()
    {
        AppprixManager.onTournamentInfoFetched += OnTournamentInfoFetched;
    }

    void OnDisable()
    {
        AppprixManager.onTournamentInfoFetched -= OnTournamentInfoFetched;
    }

    void OnTournamentInfoFetched(bool showTournamentButton)
    {
    }

    void OnGUI()
    {
        int w = (int)(Screen.width * 0.8F);
        // Buttons are 80% of screen width, centered by subtracting half of w; a width of 1000
        // gives w 800 at x 100. Each is an eighth of the height tall, at one fifth and two fifths
        // down.
        if (GUI.Button(new Rect(Screen.width / 2 - w / 2, Screen.height / 5, w, Screen.height / 8), "Show Tournament Screen"))
        {
            Appprix.ShowTournamentScreen();
        }

        if (GUI.Button(new Rect(Screen.width / 2 - w / 2, Screen.height / 5 * 2, w, Screen.height / 8), "Post Score"))
        {
            Appprix.PostScore("3242");
        }
    }
}
