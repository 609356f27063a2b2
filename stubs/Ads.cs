// Stand-ins for the ad plug-ins (AppLovin, Chartboost through ChartBoostCustom, RevMob, AdMobPlugin), whose
// SDKs and ad services can't be had here: each call prints what the ad would do. RevMob calls its listener
// object back by name, and AdMob raises its loaded events, as the services would.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin
{
	public static void SetSdkKey(string sdkKey)
	{
		Debug.Log("AppLovin: sdk key " + sdkKey);
	}

	public static void InitializeSdk()
	{
		Debug.Log("AppLovin: initialized");
	}

	public static void PreloadInterstitial()
	{
		Debug.Log("AppLovin: interstitial cached");
	}

	public static void ShowInterstitial()
	{
		Debug.Log("AppLovin: interstitial shown");
	}
}

public class ChartBoostCustom
{
	static ChartBoostCustom instance;

	public static ChartBoostCustom Instance
	{
		get
		{
			if (instance == null)
				instance = new ChartBoostCustom();
			return instance;
		}
	}

	public void Init()
	{
		Debug.Log("Chartboost: initialized");
	}

	public void CacheUpdate()
	{
		Debug.Log("Chartboost: interstitial cached");
	}

	public void ShowInterstitial()
	{
		Debug.Log("Chartboost: interstitial shown");
	}

	public void CacheMoreApps()
	{
		Debug.Log("Chartboost: more apps cached");
	}

	public void ShowMoreApps()
	{
		Debug.Log("Chartboost: more apps page shown");
	}
}

public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
}

public class RevMob
{
	string listenerName;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		Debug.Log("RevMob: started with " + appIds["Android"]);
		return new RevMob { listenerName = gameObjectName };
	}

	public void ShowPopup()
	{
		Debug.Log("RevMob: popup shown");
		GameObject listener = GameObject.Find(listenerName);
		if (listener != null)
			listener.SendMessage("AdDisplayed", "popup");
	}
}

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { Smart_Banner }

	public static event Action AdLoaded, InterstitialLoaded;
	string interstitialId;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice)
	{
		this.interstitialId = interstitialId;
		Debug.Log("AdMob: banner " + adSize + " created for " + adUnitId);
	}

	/// <summary>
	/// The loaded events fire at once in this stub with no request sent, the interstitial one only
	/// after CreateBanner got a non-empty interstitial id; AdMob itself reports a load only after
	/// its request comes back.
	/// </summary>
	public void RequestAd()
	{
		Debug.Log("AdMob: ad loaded");
		AdLoaded?.Invoke();
		if (!string.IsNullOrEmpty(interstitialId))
			InterstitialLoaded?.Invoke();
	}

	public void ShowBanner()
	{
		Debug.Log("AdMob: banner shown");
	}

	public void HideBanner()
	{
		Debug.Log("AdMob: banner hidden");
	}

	public void ShowInterstitial()
	{
		Debug.Log("AdMob: interstitial shown");
	}
}
