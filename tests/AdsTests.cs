/*
 * Checks the ad and analytics output that the game prints: ads cached at start-up and shown at the
 * steps that set them off, no ad shown after the ads-free purchase, and the Measurement Protocol
 * hits that GA builds. Each assertion matches the captured console text exactly.
 */
using Xunit;

/// <summary>Jobs 33-34: ads and analytics.</summary>
public class AdsTests : Game
{
	[Fact]
	public void AdsAreCachedAndShownFromTheirButtons()
	{
		// These ads are cached while Game's constructor starts the game, before any command runs,
		// so the whole Log is searched rather than a Run result.
		Assert.Contains("AdMob: banner Smart_Banner created for YOUR_ADMOB_ANDROID_AD_UNIT_ID\nAdMob: ad loaded\nAdMob: banner shown", Log);
		Assert.Contains("AppLovin: interstitial cached", Log);
		Assert.Contains("Chartboost: interstitial cached", Log);
		ToPlay();
		Assert.Contains("Chartboost: interstitial shown", Log);
		Run("drop Play/Scroll/XTras/Grid/1", "click Play/Sandwich/Side", "wait 1");
		Assert.Contains("AppLovin: interstitial shown", Run("click Play/btnNext"));
		string run = Run("click SemiFinal/base/btnBGS", "click SemiFinal/popup/ppBGS/1", "click SemiFinal/btnNext");
		Assert.Contains("RevMob: popup shown", run);
		Assert.Contains("&ec=Monetization&ea=AdServed&el=Dialog", run);
	}

	[Fact]
	public void AdsFreeShowsNoAd()
	{
		// The purchase comes before play, so a whole round from the fried meat to Home runs with
		// Adsfree set and must print no "shown"; only Chartboost's more-apps page still opens.
		IABAndroidManager.purchaseSucceeded("com.delicious.sandwich.maker.adsfree");
		Run("click Home/btnPlay", "click Bread/1", "click Meat/1", "click Fry/btnPan", "click Fry/btnOil", "click Fry/btnItem", "click Fry/btnOn", "wait 12", "click Fry/btnOff");
		string run = Run("click Fry/btnNext", "drop Play/Scroll/XTras/Grid/1", "click Play/Sandwich/Side", "wait 1", "click Play/btnNext",
			"click SemiFinal/base/btnBGS", "click SemiFinal/popup/ppBGS/1", "click SemiFinal/btnNext", "click SemiFinal/Final/Buttons/btnHome");
		Assert.DoesNotContain("shown", run);
		Assert.DoesNotContain("AdMob: banner Smart_Banner created", run);
		Assert.Contains("Chartboost: more apps page shown", Run("click Home/btnMoreGames"));
	}

	[Fact]
	public void AnalyticsSendsMeasurementProtocolHits()
	{
		GA.Instance.LogEvent("Game Play", "Button", "Play", "5");
		Assert.Contains("WWW http://www.google-analytics.com/collect?v=1&ul=en-us&t=event&tid=YOUR_GOOGLE_ANALYTICS_ANDROID_ID&cid=", Log);
		Assert.Contains("&an=Fresh+Sandwich+Factory&ec=Game+Play&ea=Button&el=Play&ev=5\n", Log);
		GA.Instance.LogScreen("Home Screen");
		Assert.Contains("&t=appview&an=Fresh+Sandwich+Factory&av=1.0&cd=Home%2BScreen\n", Log);
	}
}
