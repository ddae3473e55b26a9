// Stand-in for the ad service: it shows no ads and only keeps whether the banner is showing.
using UnityEngine;

public static class AdvertisementHandler {
	public static bool showing;

	public static void HideAds() {
		showing = false;
	}

	public static void ShowAds() {
		showing = true;
	}
}

/// <summary>
/// The component on the ad panel.
/// </summary>
public class AdvertisementManager : MonoBehaviour {
	public void restartAd() {
		AdvertisementHandler.ShowAds();
	}
}
