using UnityEngine;
using System.Collections;
using System;

public class GA : MonoBehaviour
{
    private string propertyID;// GoogleAnalytics tracking ID obtained from their official site @"https://www.google.com/analytics/"
    private static GA instance;
    public string bundleID;
    public string appName;
    private string appVersion;
    private string clientID;

    // Static instance so that this object acts as a singleton
    public static GA Instance
    {
        get { return instance; }
        set { instance = value; }
    }

    void Start()
    {
        DontDestroyOnLoad(this);
        clientID = SystemInfo.deviceUniqueIdentifier; // Getting my unique device ID
        appVersion = GameIDs.APP_VERSION_NO;
        propertyID = GameIDs.GOOGLE_ANALYTICS_ID_ANDROID;
        instance = this;
    }

    // Logs any app screen's name in Google Analytics
    public void LogScreen(string screenName)
    {
        screenName = WWW.EscapeURL(screenName); // Escape string requires WWW class...
        string urlPath =
            "http://www.google-analytics.com/collect?" +
                "v=1" + //version of the protocol
                "&tid=" + propertyID + //your tracking ID
                "&cid=" + WWW.EscapeURL(clientID) + //client id, a unique ID to find who visited your site/app.
                "&t=appview" + //type of hit, e.g. page view, event,screen view..
                "&an=" + WWW.EscapeURL(appName) +//application name
                "&av=" + WWW.EscapeURL(appVersion) + //appplication version
                "&cd=" + Uri.EscapeDataString(screenName) + //screen name
                ""; //set an empty string.
        GET(urlPath);
    }

    // Logs any events that happen inside the app along with their classification, action, label and value
    public void LogEvent(string eventCategory, string eventAction, string eventLabel, string eventValue)
    {
        string urlPath =
            "http://www.google-analytics.com/collect?" +
                "v=1" + //version of the protocol
                "&ul=en-us" + //language we want to target
                "&t=event" + //type of hit
                "&tid=" + propertyID + //your tracking ID
                "&cid=" + WWW.EscapeURL(clientID) + //client id
                "&an=" + WWW.EscapeURL(appName) +//application name
                "&ec=" + WWW.EscapeURL(eventCategory) + //event category
                "&ea=" + WWW.EscapeURL(eventAction) + //event action
                "&el=" + WWW.EscapeURL(eventLabel) + //event label
                ""; //set an empty string.

        // Checking if the event needs to have a value attached with it or not...
        if (!string.IsNullOrEmpty(eventValue))
        {
            urlPath = urlPath + "&ev=" + WWW.EscapeURL(eventValue);// add Event value
        }
        GET(urlPath);
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
    }

    //sample function for GET request
    public WWW GET(string url)
    {
        WWW www = new WWW(url);
        StartCoroutine(WaitForRequest(www));
        return www;
    }

    // GA event methods
    public void GAEventHome()
    {
        LogEvent(eventCategory: "Game Play", eventAction: "Button", eventLabel: "Play", eventValue: string.Empty);
    }

    public void GAEventBannerAdServed()
    {
        LogEvent(eventCategory: "Monetization", eventAction: "AdServed", eventLabel: "Banner", eventValue: string.Empty);
    }

    public void GAEventFullScreenAdServed()
    {
        LogEvent(eventCategory: "Monetization", eventAction: "AdServed", eventLabel: "FullScreen", eventValue: string.Empty);
    }

    public void GAEventMoreGames()
    {
        LogEvent(eventCategory: "Networking", eventAction: "Button", eventLabel: "MoreGames", eventValue: string.Empty);
    }

    public void GAEventDialogAdServed()
    {
        LogEvent(eventCategory: "Monetization", eventAction: "AdServed", eventLabel: "Dialog", eventValue: string.Empty);
    }

    public void GAEventRate()
    {
        LogEvent(eventCategory: "Networking", eventAction: "Share", eventLabel: "Rate", eventValue: string.Empty);
    }

    public void GAEventEmail()
    {
        LogEvent(eventCategory: "Networking", eventAction: "Share", eventLabel: "Email", eventValue: string.Empty);
    }

    public void GAEventFB()
    {
        LogEvent(eventCategory: "Networking", eventAction: "Share", eventLabel: "FB", eventValue: string.Empty);
    }

    public void GAEventPhoto()
    {
        LogEvent(eventCategory: "Networking", eventAction: "Share", eventLabel: "Photo", eventValue: string.Empty);
    }

    public void GAEventStore(string purchasedItem)
    {
        LogEvent(eventCategory: "IAP", eventAction: "IAPPurchase", eventLabel: "IAP " + purchasedItem, eventValue: string.Empty);
    }
}
