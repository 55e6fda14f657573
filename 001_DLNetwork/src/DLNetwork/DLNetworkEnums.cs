namespace DLNetwork {

	// These cross to the native side as ints.
	public enum AdNetwork {
		AdRandom = 0
	}

	public enum BannerPosition {
		None = 0,
		BOTTOM = 1
	}

	public enum BannerAdType {
		Banner = 0
	}
}
