// Stand-in for the AdColony rewarded-video plug-in: no ad service is reached. Configure readies one
// video for each zone it names; showing one uses it up and reports it watched and rewarded.
using System;
using System.Collections.Generic;

public static class AdColony
{
	public static Action<bool> OnVideoFinished;
	public static Action<bool, string, int> OnV4VCResult;
	static readonly HashSet<string> readyZones = new HashSet<string>();

	public static void Configure(string version, string appId, params string[] zoneIds) => readyZones.UnionWith(zoneIds);

	public static bool IsV4VCAvailable(string zoneId) => readyZones.Contains(zoneId);

	public static void ShowV4VC(bool postPopup, string zoneId)
	{
		if (!readyZones.Remove(zoneId)) return;
		Console.WriteLine("AdColony: video shown for zone " + zoneId);
		OnVideoFinished?.Invoke(true);
		OnV4VCResult?.Invoke(true, zoneId, 1);
	}

	public static void OfferV4VC(bool postPopup, string zoneId) => ShowV4VC(postPopup, zoneId);
}
