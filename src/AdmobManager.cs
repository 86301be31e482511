/*
 * Keeps one interstitial ad ready for the game. Awake stores the instance in the static mInstance
 * and requests an ad. Each ad that is shown is followed by a new request, and nothing is shown
 * while no ad has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobManager : MonoBehaviour {

	public static AdmobManager mInstance;
	public string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";
	InterstitialAd interstitial;

	void Awake () {
		mInstance = this;
		RequestInterstitial();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the loaded interstitial, then asks for the next one.
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			RequestInterstitial();
		}
	}
}
