/*
 * Lets Unity code drive an Android tournament plugin: start it with app keys, post scores, open
 * its tournament screen, and pass on pause, resume and destroy. The static constructor fetches the
 * plugin instance once, and each method then forwards to a named Java method. On any other
 * platform every call returns without doing anything.
 */
using UnityEngine;

public class Appprix
{
		
	/// <summary>
	/// Set only on Android by the static constructor and null elsewhere, so each method checks the
	/// platform before using it.
	/// </summary>
	private static AndroidJavaObject _plugin;

    static Appprix()
    {
        if (Application.platform != RuntimePlatform.Android)
            return;

        using (var pluginClass = new AndroidJavaClass("com.appprix.unity.AppprixUnityPlugin"))
        {
            _plugin = pluginClass.CallStatic<AndroidJavaObject>("instance");
        }
    }

    public static void Init(string appKey, string appSecretKey)
    {
        if (Application.platform == RuntimePlatform.Android)
            _plugin.Call("init", new System.Object[2] { appKey, appSecretKey });
    }

    public static void PostScore(string score)
    {
        if (Application.platform == RuntimePlatform.Android)
            _plugin.Call("postScore", new System.Object[1] { score });
    }

    public static void ShowTournamentScreen()
    {
        if (Application.platform == RuntimePlatform.Android)
            _plugin.Call("showTournamentScreen");
    }

    /// <summary>
    /// True calls the plugin's onPause and false calls onResume.
    /// </summary>
    public static void Pause(bool paused)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (paused)
            {
                _plugin.Call("onPause");
            }
            else
            {
                _plugin.Call("onResume");
            }

        }
    }

    public static void Destroy()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            _plugin.Call("onDestroy");
        }
    }

}
