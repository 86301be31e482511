// Stand-ins for the plug-ins the game uses and that can't be had here, with only the members the game
// calls: NGUI (UILabel, TweenPosition, TweenScale), the touch controls (TouchController), the camera
// rig (FreeCameraLook), the Google Mobile Ads plug-in (the ad service is not rebuilt: an interstitial
// loads at once and, when shown, prints its ad unit) and Pyro Particles' scripts.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class TweenPosition : MonoBehaviour { }

public class TweenScale : MonoBehaviour
{
	public float delay;
	public bool forward;
	public void PlayForward() { forward = true; enabled = true; }
}

public class TouchController : MonoBehaviour
{
	public TouchZone[] touchZones;
}

public class TouchZone
{
	public bool disableGui;
}

public class FreeCameraLook : MonoBehaviour { }

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			loaded = false;
			Console.WriteLine("Interstitial ad shown: " + adUnitId);
		}
	}
}

namespace DigitalRuby.PyroParticles
{
	public class FireProjectileScript : MonoBehaviour { }
	public class MeteorSwarmScript : MonoBehaviour { }
}
