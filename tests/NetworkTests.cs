/*
 * Checks the calls the game makes to the two Android plug-ins, which the host prints, and how the
 * managers handle plug-in replies delivered with the host's send command. Most tests start the
 * Demo scene; the last one also loads Game Play to check its ads.
 */
using System;
using UnityEngine;
using Xunit;

public class NetworkTests : GameTest
{
	/// <summary>
	/// Counts occurrences through Split: "a|b|c" split on "|" gives three pieces, so the count is
	/// 2.
	/// </summary>
	static int Count (string text, string part) { return text.Split (part).Length - 1; }

	[Fact]
	public void AppprixInitsOnceWithBothKeysAndLogsAMissingKey ()
	{
		Environment.SetEnvironmentVariable ("APPPRIX_APP_KEY", "key1");
		Environment.SetEnvironmentVariable ("APPPRIX_APP_SECRET", "secret1");
		Start ("Demo");
		string all = output.ToString ();
		Application.LoadLevel ("Main Menu");
		all += Run ("wait 0.1");
		// Init is sent once even though Demo and then Main Menu load, and only one AppprixManager
		// remains.
		Assert.Equal (1, Count (all, "[android] com.appprix.unity.AppprixUnityPlugin.init(key1, secret1)"));
		Assert.Equal (1, Engine.SceneObjects (true).FindAll (go => go.name == "AppprixManager").Count);

		Environment.SetEnvironmentVariable ("APPPRIX_APP_SECRET", null);
		Start ("Demo");
		// Without the secret, the error is logged and init is never called.
		Assert.Contains ("Missing app key or app secret key", output.ToString ());
		Assert.DoesNotContain (".init(", output.ToString ());
		// Environment variables are process-wide, so both are cleared before this test ends.
		Environment.SetEnvironmentVariable ("APPPRIX_APP_KEY", null);
	}

	[Fact]
	public void TournamentInfoReachesItsListenersOrLogsTheError ()
	{
		Start ("Demo");
		Assert.Contains ("App is Tournament Enabled", Run ("send AppprixManager OnTournamentInfoFetched true"));
		Assert.True (AppprixManager.shouldShowTournamentButton);
		// A reply other than true, here yes, turns the tournament button off.
		Assert.Contains ("App is not Tournament Enabled", Run ("send AppprixManager OnTournamentInfoFetched yes"));
		Assert.False (AppprixManager.shouldShowTournamentButton);
		Application.LoadLevel ("Game Play");
		// In Game Play, the same true reply logs the fetch error but still sets the flag.
		Assert.Contains ("Error : Cannot Fetch Tournaments", Run ("wait 0.1", "send AppprixManager OnTournamentInfoFetched true"));
		Assert.True (AppprixManager.shouldShowTournamentButton);
		// GetScoreString adds the number to the parsed string, so 10 + 5 gives 15; an empty string
		// fails to parse.
		Assert.Equal ("15", AppprixManager.GetScoreString ("10", 5));
		Assert.Throws<FormatException> (() => AppprixManager.GetScoreString ("", 5));
	}

	[Fact]
	public void DemoButtonsAndAppEventsReachThePlugins ()
	{
		Start ("Demo");
		Assert.Contains ("AppprixUnityPlugin.showTournamentScreen()", Run ("click Show Tournament Screen"));
		Assert.Contains ("AppprixUnityPlugin.postScore(3242)", Run ("click \"Post Score\""));
		// The host's pause, resume and quit commands reach both plug-ins.
		string paused = Run ("pause");
		Assert.Contains ("AppprixUnityPlugin.onPause()", paused);
		Assert.Contains ("DLNetworkUnityPlugin.onPause()", paused);
		Assert.Contains ("DLNetworkUnityPlugin.onResume()", Run ("resume"));
		string quit = Run ("quit");
		Assert.Contains ("DLNetworkUnityPlugin.destroy()", quit);
		Assert.Contains ("AppprixUnityPlugin.onDestroy()", quit);
	}

	[Fact]
	public void DLNetworkSendsTheSetIdsAdsAndBannersAndRaisesAdEvents ()
	{
		Start ("Demo");
		Assert.Contains ("DLNetworkUnityPlugin.startSession({\"ChartboostAppID\":\"example-chartboost-app-id\",\"ChartboostAppSignature\":\"example-chartboost-signature\",\"AdmobUnit\":\"example-admob-unit\",\"HeyzAppPublisherID\":\"example-heyzap-publisher\"})", output.ToString ());
		Assert.Contains ("DLNetworkUnityPlugin.cacheAd(0)", output.ToString ());
		Assert.Contains ("Ad loaded: 1", Run ("send DLNetworkManager AdLoaded 1"));
		Assert.Contains ("Ad displayed: 1", Run ("send DLNetworkManager AdDisplayed 1"));
		// A non-numeric ad id appears as a FormatException in the output.
		Assert.Contains ("FormatException", Run ("send DLNetworkManager AdLoaded one"));

		Start ("Game Play");
		// Game Play shows two banner ads, and its game over popup shows ad 0.
		Assert.Contains ("showAdmobBannerAd(0, 0, False)", output.ToString ());
		Assert.Contains ("showAdmobBannerAd(1, 0, True)", output.ToString ());
		Assert.Contains ("DLNetworkUnityPlugin.showAd(0)", Run ("send GameUIController ShowGameOverPopup", "wait 0.1"));
	}
}
