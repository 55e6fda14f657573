/*
 * Keeps one persistent scene object that starts the tournament plugin with keys set in the
 * inspector and forwards app pause state to it. It also turns the plugin's text reply about
 * tournament availability into a static flag and a bool event.
 */
using UnityEngine;

public class AppprixManager : MonoBehaviour {

    internal static AppprixManager instance = null;

    public string appKey = string.Empty;
    public string appSecretKey = string.Empty;
    public static bool shouldShowTournamentButton;

    public static event System.Action<bool> onTournamentInfoFetched;

    void Awake()
    {
        // A later copy destroys itself before touching any state, so the first instance and its
        // keys stay in charge.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
        gameObject.name = "AppprixManager";

        // If either key is empty, Init is skipped and the plugin stays uninitialized; only a log
        // line records this.
        if (appKey != string.Empty && appSecretKey != string.Empty)
        {
            Appprix.Init(appKey, appSecretKey);
        }
        else
        {
            Debug.Log("Missing app key or app secret key");
        }
    }

    /// <summary>
    /// Receives the flag as text, and only the exact string "true" counts as enabled. The static
    /// flag is updated even while no listener is subscribed.
    /// </summary>
    void OnTournamentInfoFetched(string showTournamentButton)
    {
        shouldShowTournamentButton = showTournamentButton == "true";
        if (onTournamentInfoFetched != null)
        {
            if (shouldShowTournamentButton)
            {
                Debug.Log("App is Tournament Enabled");
                onTournamentInfoFetched(true);
            }
            else
            {
                Debug.Log("App is not Tournament Enabled");
                onTournamentInfoFetched(false);
            }            
        }
        else
        {
             Debug.Log("Error : Cannot Fetch Tournaments");
        }
    }

    void OnApplicationPause(bool paused)
    {
        Appprix.Pause(paused);
    }

    /// <summary>
    /// Parses the current score as an int and adds the increment, so "3242" with 8 gives "3250";
    /// text that is not a number makes int.Parse throw.
    /// </summary>
    public static string GetScoreString(string currentScoreString, int increment)
    {
        int score = int.Parse(currentScoreString);
        score += increment;
        return score.ToString();
    }
}
