/*
 * Calls OziPlugin methods directly and checks what MoPubAds, MoPubAndroid, IAPPlugin and
 * GooglePlayCenterWrapper recorded in their static state.
 */
using Xunit;
using Status = MoPubBase.Consent.Status;

public class OziPluginTests
{
	[Fact]
	public void AwakeRegistersAdUnitsOnce()
	{
		Host.Send(new OziPlugin(), "Awake");
		Host.Send(new OziPlugin(), "Awake");
		// Two Awake calls still give four units, banner first and rewarded last, so registration
		// happens once per process.
		Assert.Equal(new[] { "banner " + MoPubAds._bannerAdUnitId, "interstitial " + MoPubAds._interstitialOnStartId, "interstitial " + MoPubAds._interstitialOnGpEndId, "rewarded " + MoPubAds._rewardedOnSkipLevel }, MoPubAds.AdUnits);
		Assert.True(MoPubAds.Initialized);
		// Awake either skips showLogs or passes it false.
		Assert.False(MoPubAds.LogsShown);
	}

	[Theory]
	[InlineData(true, Status.Unknown, true)]
	[InlineData(true, Status.Consented, false)]
	[InlineData(false, Status.Unknown, false)]
	public void ConsentDialogLoadsOnlyWhenGdprAppliesWithoutConsent(bool gdprApplies, Status status, bool loads)
	{
		MoPubAndroid.IsGdprApplicable = gdprApplies;
		MoPubAndroid.CurrentConsentStatus = status;
		// This is reset because the flag is static and an earlier case may have set it.
		MoPubAndroid.ConsentDialogAsked = false;
		new OziPlugin().SdkInitialized();
		Assert.Equal(loads, MoPubAndroid.ConsentDialogAsked);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ConsentDialogShownOnlyWhenLoaded(bool loaded)
	{
		// consentDialogLoaded(true) should both show the dialog and mark the game as paused; false
		// should do neither.
		MoPubAndroid.ConsentDialogShown = AppPaused.IsShown = false;
		new OziPlugin().consentDialogLoaded(loaded);
		Assert.Equal(loaded, MoPubAndroid.ConsentDialogShown);
		Assert.Equal(loaded, AppPaused.IsShown);
	}

	[Fact]
	public void BuyProductReachesBillingUnpaid()
	{
		new OziPlugin().BuyProduct("coins_100");
		Assert.Equal("coins_100", IAPPlugin.LastSku);
	}

	[Fact]
	public void PlayGamesSignsInAndRecords()
	{
		// GooglePlayCenterWrapper records only while signed in, so these asserts need the plugin
		// to sign in on its own.
		GooglePlayCenterWrapper.SignedIn = false;
		new OziPlugin().ShowLeaderboard("lb_1");
		Assert.Equal("lb_1", GooglePlayCenterWrapper.Shown);
		new OziPlugin().UnlockAchievement();
		Assert.Contains(GameAchievementAndroid.firstach, GooglePlayCenterWrapper.Achievements);
		OziPlugin.SubmitScore(120);
		Assert.Equal(120, GooglePlayCenterWrapper.Scores[GameLeaderboardAndroid.leaderBoardId]);
	}
}
