// Stand-in for the MoPub ad SDK: shows no ads; keeps and logs what it is asked.
using System.Collections.Generic;
using UnityEngine;

public class MoPubBase
{
	/// <summary>
	/// MoPub's real Consent.Status has more values, such as Denied, while this stub has only these
	/// two.
	/// </summary>
	public class Consent { public enum Status { Unknown, Consented } }
}

public static class MoPubAds
{
	public const string _bannerAdUnitId = "banner-unit", _interstitialOnStartId = "start-unit", _interstitialOnGpEndId = "gp-end-unit", _rewardedOnSkipLevel = "skip-level-unit";
	public static readonly List<string> AdUnits = new List<string>();
	public static bool Initialized, LogsShown;

	static void Add(string kind, string id) { AdUnits.Add(kind + " " + id); Debug.Log("Ads: added " + kind + " " + id); }
	public static void addBannerAdUnit(string id) { Add("banner", id); }
	public static void addInterstitialAdUnit(string id) { Add("interstitial", id); }
	public static void addRewardedAdUnit(string id) { Add("rewarded", id); }
	public static void initMoPubPlugin() { Initialized = true; Debug.Log("Ads: initialized"); }
	public static void showLogs(bool show) { LogsShown = show; Debug.Log("Ads: logs " + show); }
}

public class MoPubAndroid : MoPubBase
{
	public static bool ShouldShowConsentDialog, ConsentDialogAsked, ConsentDialogShown;
	public static bool? IsGdprApplicable;
	public static Consent.Status CurrentConsentStatus;
	/// <summary>
	/// Unlike MoPub, no loaded event follows here.
	/// </summary>
	public static void LoadConsentDialog() { ConsentDialogAsked = true; Debug.Log("Ads: consent dialog loading"); }
	public static void ShowConsentDialog() { ConsentDialogShown = true; Debug.Log("Ads: consent dialog shown"); }
}
