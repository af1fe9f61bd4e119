/*
 * Registers the ad units once and starts the ad plugin. It then runs the GDPR consent flow through
 * a chain of calls: SdkInitialized calls loadConsentDialog when status is not Consented, that load
 * happens only when GDPR applies, and the consentDialogLoaded callback then calls
 * showConsentDialog. The rest passes purchase and Google Play Games requests to their wrapper
 * classes and logs purchase results.
 */
using UnityEngine;
using UnityEngine.UI;

public class OziPlugin : MonoBehaviour
{

	/// <summary>
	/// Static, so the ad units are added and the plugin started only by the first Awake, however
	/// many instances or scene loads follow.
	/// </summary>
	static bool PluginInitialized = false;

	private bool _shouldShowConsentDialog;
	private bool _consentDialogLoaded;
	
	/// <summary>
	/// Nullable, and only an exact true lets loadConsentDialog request a dialog; both null and
	/// false skip it.
	/// </summary>
	private bool? _isGdprApplicable = false;

	public bool ConsentDialogLoaded { protected get { return _consentDialogLoaded; } set { _consentDialogLoaded = value; } }



    void Awake()
    {
        if (!PluginInitialized)
        {
            // Add banner ad unit
            MoPubAds.addBannerAdUnit(MoPubAds._bannerAdUnitId);

            // Add interstitial ad unit
            MoPubAds.addInterstitialAdUnit(MoPubAds._interstitialOnStartId);
            MoPubAds.addInterstitialAdUnit(MoPubAds._interstitialOnGpEndId);

            // Add reward video ad unit
            MoPubAds.addRewardedAdUnit( MoPubAds._rewardedOnSkipLevel);
            MoPubAds.initMoPubPlugin();
            MoPubAds.showLogs(false);

            PluginInitialized = true;

        }

		// This runs on every Awake, unlike the guarded block, so each instance starts with no
		// dialog loaded.
		_consentDialogLoaded = false;

	}

	public void SdkInitialized()
	{
		_shouldShowConsentDialog = MoPubAndroid.ShouldShowConsentDialog;
		_isGdprApplicable = MoPubAndroid.IsGdprApplicable;

		// Any status other than Consented, such as unknown or denied, tries to load the dialog.
		if(MoPubAndroid.CurrentConsentStatus != MoPubBase.Consent.Status.Consented){
			loadConsentDialog ();
			Debug.Log ("In Loaded SDK init");}
	}

	public void ConsentStatusChanged(MoPubBase.Consent.Status newStatus, bool canCollectPersonalInfo)
	{
		_shouldShowConsentDialog = MoPubAndroid.ShouldShowConsentDialog;
		Debug.Log ("Consent Changed : " + canCollectPersonalInfo);
	}

	/// <summary>
	/// The load result is stored before showConsentDialog runs, and that method shows the dialog
	/// only when isLoaded was true.
	/// </summary>
	public void consentDialogLoaded(bool isLoaded)
	{
		_consentDialogLoaded = isLoaded;
		showConsentDialog ();
	}

	public void loadConsentDialog()
	{
		Debug.Log ("_isGdprApplicable: " + _isGdprApplicable + " ShouldShowConsent:" + _shouldShowConsentDialog);

		if(_isGdprApplicable == true){  
				Debug.Log ("In Loaded Load Consent");
				MoPubAndroid.LoadConsentDialog();
				}
	}

	public void showConsentDialog()
	{		
		Debug.Log ("Consent Loaded: " + _consentDialogLoaded + " ShouldShowConsent:" + _shouldShowConsentDialog);

		if (_consentDialogLoaded) {
				Debug.Log ("In Show Consent");
				// The flag is set before the dialog is shown.
				AppPaused.IsShown = true;
	           	MoPubAndroid.ShowConsentDialog();
        }

	}
	
    // Use this for initialization
    void Start()
    {
	
    }

    public void QueryInventory()
    {
    }

    public void BuyProduct(string skuId)
    {
        IAPPlugin.BuyProduct(skuId);
    }

    public void RestorePurchases()
    {
        Debug.Log("RESTORE");
        IAPPlugin.RestorePurchases();
    }

    public void setDebuggingEnabled(bool isEnabled)
    {
    }

    public void PurchaseSuccessfullEvent(string categoryName, string skuId, float value)
    {
        Debug.Log("*** Unity *** " + this.name + "  *** PurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: " + categoryName + " } : { Value: " + value + " }");
    }

    public void RestorePurchaseSuccessfullEvent(string categoryName, string skuId, float value)
    {
        Debug.Log("*** Unity *** " + this.name + "  *** RestorePurchaseSuccessfullEvent  { SkuId: " + skuId + " } : { CategoryName: " + categoryName + " } : { Value: " + value + " }");
    }

    public void GoogleSignIn()
    {
            GooglePlayCenterWrapper.beginSignIn();
    }

    public void ShowLeaderboard(string leaderboardId)
    {
        if (isGoogleSignedIn())
        {
            GooglePlayCenterWrapper.showLeaderboard(leaderboardId);
        }
        else
        {
            // Sign-in is started, and the leaderboard is requested in the same call.
            GoogleSignIn();
            GooglePlayCenterWrapper.showLeaderboard(leaderboardId);
        }
    }

    public void ShowAchievements()
    {
        GooglePlayCenterWrapper.showAchievements();
    }

    public void UnlockAchievement()
    {
        GooglePlayCenterWrapper.unlockAchievement(GameAchievementAndroid.firstach);
    }

    /// <summary>
    /// Static, so a score can be submitted without an instance; it always goes to the single
    /// GameLeaderboardAndroid.leaderBoardId board.
    /// </summary>
    public static void SubmitScore(int score)
    {
        GooglePlayCenterWrapper.submitScore(GameLeaderboardAndroid.leaderBoardId, score);
    }

    public bool isGoogleSignedIn()
    {
        return GooglePlayCenterWrapper.isSignedIn();
    }
}
