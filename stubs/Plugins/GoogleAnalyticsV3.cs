// Stand-in for the Google Analytics plug-in: nothing is sent; a logged screen is printed.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public static GoogleAnalyticsV3 instance;
	public string androidTrackingCode, productName, bundleIdentifier, bundleVersion;

	void Awake() { instance = this; }

	public void LogScreen(string title) => Console.WriteLine("Analytics: screen " + title);
}
