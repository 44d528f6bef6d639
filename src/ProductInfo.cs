/*
 * Holds app identity, version, store-link, tracking and ad settings as public string constants on
 * a MonoBehaviour with no behaviour of its own. Because they are const, the compiler copies each
 * value into the code that reads it, so an edit takes effect only after that code is rebuilt.
 */
using UnityEngine;

public class ProductInfo : MonoBehaviour {
    public const string CompanyName = "Sample Studio";
    public const string ProductName = "18+ Sniper Warfare";
    public const string BundleIdentifier = "com.samplestudio.UltimateSniper";  //src/***name/  project->selected package
    /// <summary>
    /// Both version values are strings, so any numeric use must parse them first.
    /// </summary>
    public const string BundleVersion = "1.0.1";
    public const string BundleVersionCode = "2"; //make sure they are same as on GPPS
    public const string LinkMoreGames = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public const string LinkRateUs = "https://play.google.com/store/apps/details?id=com.samplestudio.UltimateSniper";
    public const string GoogleTrackingId = "YOUR_GOOGLE_TRACKING_ID";
    public const string AdmobBannerId = "YOUR_ADMOB_BANNER_ID";
    public const string AdmobInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

    public const string AdColonyAppId = "YOUR_ADCOLONY_APP_ID";
    public const string AdColonyWatchVideoId = "";
    public const string AdColonySaveMeId = "YOUR_ADCOLONY_SAVEME_ZONE_ID";

    public const string IasAdUrl = "http://ias.samplestudio.example/ad/1.json";
    public const string IasAdUrlBackscreen = "http://ias.samplestudio.example/ad/23.json";


    /// <summary>
    /// Both package strings end in a dot rather than a full package name.
    /// </summary>
    public const string IasPackageList1 = "com.samplestudio.";
    public const string IasPackageList2 = "com.otherstudio.";
}
