// Stand-in for the Admob plug-in (AdmobAd, AdmobAdAgent): no ad service is reached; each call prints
// what it was asked. Whether an ad is ready reaches the game as the engine's message to a named object.
using System;
using UnityEngine;

namespace AdmobAdLib
{
	public class AdmobAd
	{
		static readonly AdmobAd instance = new AdmobAd();
		public static AdmobAd Instance() => instance;
		public void LoadInterstitialAd(bool isHidden) => Console.WriteLine("Admob: interstitial asked for");
		public void ShowInterstitialAd() => Console.WriteLine("Admob: interstitial shown");
	}

	public class AdmobAdAgent : MonoBehaviour
	{
		public string bannerAdUnitIdAndroid, interstitialAdUnitIdAndroid;
	}
}
