using UnityEngine;

namespace DLNetwork {

	/// <summary>
	/// The library's example: sets the ad IDs it has, starts the session, caches an ad and logs the
	/// native side's ad events.
	/// </summary>
	public class DLNetworkExample : MonoBehaviour {

		void Start()
		{
			// IDs left null are not sent to the native side.
			DLNetworkBinding.ChartboostAppID = "example-chartboost-app-id";
			DLNetworkBinding.ChartboostAppSignature = "example-chartboost-signature";
			DLNetworkBinding.AdmobID = "example-admob-unit";
			DLNetworkBinding.HeyzAppPunlisherID = "example-heyzap-publisher";

			DLNetworkManager.adLoaded += OnAdLoaded;
			DLNetworkManager.adDisplayed += OnAdDisplayed;

			DLNetworkBinding.StartSession();
			DLNetworkBinding.CacheAd();
		}

		void OnDisable()
		{
			DLNetworkManager.adLoaded -= OnAdLoaded;
			DLNetworkManager.adDisplayed -= OnAdDisplayed;
		}

		void OnAdLoaded(AdNetwork ad)
		{
			Debug.Log("Ad loaded: " + ad);
		}

		void OnAdDisplayed(AdNetwork ad)
		{
			Debug.Log("Ad displayed: " + ad);
		}

		void OnApplicationPause(bool paused)
		{
			DLNetworkBinding.Pause(paused);
		}

		void OnApplicationQuit()
		{
			DLNetworkBinding.Destroy();
			Appprix.Destroy();
		}
	}
}
