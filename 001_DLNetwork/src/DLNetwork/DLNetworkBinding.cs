/*
 * Bridges Unity to an Android ad plugin. The caller sets the static ID fields, then calls
 * StartSession, which packs the non-null IDs into one JSON string. Later calls cache or show ads
 * and show or hide an AdMob banner, passing enum values to Java as ints. IDs are read only inside
 * StartSession, so a change made after the session starts is never sent. Off Android every method
 * returns without effect.
 */
using UnityEngine;

namespace DLNetwork {
	public class DLNetworkBinding {

		/// <summary>
		/// These two have no initializer, but static strings default to null, so like the others
		/// they are left out of the session JSON until assigned.
		/// </summary>
		public static string ChartboostAppID;
		public static string ChartboostAppSignature;
		/// <summary>
		/// Sent under the JSON key HeyzAppPublisherID, which is spelled differently from this field
		/// name.
		/// </summary>
		public static string HeyzAppPunlisherID = null;

		/// <summary>
		/// Sent under the JSON key AdmobUnit, not under the field name.
		/// </summary>
		public static string AdmobID = null;

		public static string LeadBoltStartSessionID = null;
		public static string LeadBoltInterstitialID = null;
		public static string LeadBoltAudioAdID = null;
		public static string LeadBoltWallAdID = null;
		public static string LeadBoltAlertAdID = null;

		public static string AdbuddizUnitID = null;

		public static string AppFloodKey = null;
		public static string AppFloodSecertKey = null;

		/// <summary>
		/// Set only on Android by the static constructor; the methods use it only after their
		/// platform check.
		/// </summary>
		private static AndroidJavaObject _plugin;

		static DLNetworkBinding() {

			if (Application.platform != RuntimePlatform.Android)
				return;

			Debug.Log ("com.dlnetwork.DLNetworkUnityPlugin inside constructor");

			using (var pluginClass = new AndroidJavaClass("com.dlnetwork.DLNetworkUnityPlugin")) 
			{
				if (pluginClass == null) {
					Debug.Log ("com.dlnetwork.DLNetworkUnityPlugin not found");
				} else {
					Debug.Log ("com.dlnetwork.DLNetworkUnityPlugin found");
					_plugin = pluginClass.CallStatic<AndroidJavaObject>("instance");
					Debug.Log ("com.dlnetwork.DLNetworkUnityPlugin instance found");
				}
			}

		}

		public static void StartSession() {

			if (Application.platform != RuntimePlatform.Android)
				return;

			// Each ID is added only when non-null, and each key matches its field name except
			// AdmobUnit and HeyzAppPublisherID.
			JSONObject jsonObject = new JSONObject (JSONObject.Type.OBJECT);

			if (ChartboostAppID != null) {
				jsonObject.AddField ("ChartboostAppID", ChartboostAppID);
			}

			if (ChartboostAppSignature != null) {
				jsonObject.AddField ("ChartboostAppSignature", ChartboostAppSignature);
			}

			if (AdmobID != null) {
				jsonObject.AddField ("AdmobUnit", AdmobID);
			}

			if (HeyzAppPunlisherID != null) {
				jsonObject.AddField ("HeyzAppPublisherID", HeyzAppPunlisherID);
			}

			if (LeadBoltStartSessionID != null) {
				jsonObject.AddField("LeadBoltStartSessionID", LeadBoltStartSessionID);
			}

			if (LeadBoltWallAdID != null) {
				jsonObject.AddField("LeadBoltWallAdID", LeadBoltWallAdID);
			}

			if (LeadBoltInterstitialID != null) {
				jsonObject.AddField("LeadBoltInterstitialID", LeadBoltInterstitialID);
			}

			if (LeadBoltAudioAdID != null) {
				jsonObject.AddField("LeadBoltAudioAdID", LeadBoltAudioAdID);
			}

			if (AdbuddizUnitID != null) {
				jsonObject.AddField("AdbuddizUnitID", AdbuddizUnitID);
			}

			if (AppFloodKey != null) {
				jsonObject.AddField("AppFloodKey", AppFloodKey);
			}

			if (AppFloodSecertKey != null) {
				jsonObject.AddField("AppFloodSecertKey", AppFloodSecertKey);
			}

			Debug.Log ("startSession called from Unity");
			// The whole configuration reaches Java as a single string argument.
			_plugin.Call("startSession", new System.Object[1] { jsonObject.ToString () });
		}

		public static void CacheAd() {
			// The parameterless overloads of CacheAd and ShowAd pass AdNetwork.AdRandom.
			CacheAd (AdNetwork.AdRandom);
		}

		public static void CacheAd(AdNetwork ad) {

			if (Application.platform != RuntimePlatform.Android)
				return;

			Debug.Log ("CacheAd called from Unity");
			// The enum is sent as its int value, so the Java side has to use the same numbering.
			_plugin.Call ("cacheAd", new System.Object[1] { (int)ad });
		}

		public static void ShowAd() {
			ShowAd (AdNetwork.AdRandom);
		}

		public static void ShowAd(AdNetwork ad) {

			// This log runs on every platform, because it comes before the Android check.
			Debug.Log ("Show Ad called from Editor");
			if (Application.platform != RuntimePlatform.Android)
				return;

			Debug.Log ("ShowAd called from Unity");
			_plugin.Call("showAd", new System.Object[1] { (int)ad });
		}

		public static void ShowAdmobBannerAd(BannerPosition pos) {
			Debug.Log ("ShowAdmobBannerAd called from Unity");
			ShowAdmobBannerAd(pos, BannerAdType.Banner, true);
		}

		public static void ShowAdmobBannerAd() {
			ShowAdmobBannerAd (BannerPosition.None, BannerAdType.Banner, true);
		}

		public static void ShowAdmobBannerAd(BannerPosition pos, BannerAdType bannerType) {
			ShowAdmobBannerAd(pos, bannerType, true);
		}

		/// <summary>
		/// All banner calls go through here. The public show overloads default to the Banner type
		/// with show set to true, and HideAdmobBannerAd passes None and false.
		/// </summary>
		private static void ShowAdmobBannerAd(BannerPosition pos, BannerAdType bannerType, bool show) {

			if (Application.platform != RuntimePlatform.Android)
				return;

			_plugin.Call ("showAdmobBannerAd", new System.Object[3] { (int)pos, (int)bannerType, show });
		}

		public static void HideAdmobBannerAd() {
			ShowAdmobBannerAd (BannerPosition.None, BannerAdType.Banner, false);
		}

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
				// Calls the plugin's "destroy", whereas Appprix calls "onDestroy".
				_plugin.Call("destroy");
			}
		}

	}
}
