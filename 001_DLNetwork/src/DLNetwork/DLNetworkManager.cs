/*
 * Persistent receiver for the ad plugin's callbacks: it parses each message as an int, casts it to
 * AdNetwork and raises the matching static event if anyone is subscribed.
 */
using System;
using UnityEngine;

namespace DLNetwork {

	public class DLNetworkManager : MonoBehaviour {

		public static event Action<AdNetwork> adLoaded;
		public static event Action<AdNetwork> adDisplayed;

		void Awake()
		{
			gameObject.name = "DLNetworkManager";
			DontDestroyOnLoad(gameObject);
		}

		void AdLoaded(string adMessage) {

			if (adLoaded != null) {
				// Text that is not a number makes int.Parse throw; a number outside the enum is
				// still cast and passed on.
				adLoaded ((AdNetwork)(int.Parse (adMessage)));
			}

		}

		void AdDisplayed(string adMessage) {

			if (adDisplayed != null) {
				adDisplayed ((AdNetwork)(int.Parse (adMessage)));
			}

		}

	}
}
