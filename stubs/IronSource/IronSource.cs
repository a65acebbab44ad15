// Stand-in for the IronSource ads SDK, written for this project. No ad is shown: a shown rewarded video
// fires opened, rewarded (with its placement) and closed, or rewarded after closed, as the SDK may; a
// loaded interstitial fires ready, a shown one opened, show-succeeded and closed; the offerwall credits,
// on the next getOfferwallCredits, the amount the host set in IronSource.OfferwallCredits. The host reads
// what was shown in IronSource.Shown.
using System.Collections.Generic;
using UnityEngine;

public class IronSource
{
    public static IronSource Agent { get; } = new IronSource();

    /// <summary>Host-settable: whether a rewarded video is loaded once the SDK is initialised (default true).</summary>
    public static bool RewardedVideoAvailable = true;

    /// <summary>Host-settable: the rewarded event comes after the closed event (default false).</summary>
    public static bool RewardedAfterClosed;

    /// <summary>Host-settable: the credits the user earns each time the offerwall is shown (default 0).</summary>
    public static int OfferwallCredits;

    /// <summary>Host-readable: each ad shown, in order ("rewardedVideo", "interstitial", "offerwall:PLACEMENT").</summary>
    public static List<string> Shown = new List<string>();

    /// <summary>Host-readable: the app key given to init (null before init).</summary>
    public static string AppKey;

    private bool interstitialLoaded;
    private int pendingCredits;
    private int totalCredits;

    public void init(string appKey, params string[] adUnits)
    {
        AppKey = appKey;
    }

    public void validateIntegration()
    {
        Debug.Log("IronSource: integration of " + AppKey + " validated");
    }

    public void onApplicationPause(bool isPaused)
    {
        // No ad runs in the stand-in, so there is nothing to pause or resume.
    }

    public bool isRewardedVideoAvailable()
    {
        return AppKey != null && RewardedVideoAvailable;
    }

    public void showRewardedVideo()
    {
        if (!isRewardedVideoAvailable())
        {
            IronSourceEvents.RaiseRewardedVideoAdShowFailed(new IronSourceError(509, "Show Fail - No ads to show"));
            return;
        }
        Shown.Add("rewardedVideo");
        IronSourceEvents.RaiseRewardedVideoAdOpened();
        if (!RewardedAfterClosed)
        {
            IronSourceEvents.RaiseRewardedVideoAdRewarded(new IronSourcePlacement());
        }
        IronSourceEvents.RaiseRewardedVideoAdClosed();
        if (RewardedAfterClosed)
        {
            IronSourceEvents.RaiseRewardedVideoAdRewarded(new IronSourcePlacement());
        }
    }

    public void loadInterstitial()
    {
        if (AppKey == null)
        {
            return;
        }
        interstitialLoaded = true;
        IronSourceEvents.RaiseInterstitialAdReady();
    }

    public bool isInterstitialReady()
    {
        return interstitialLoaded;
    }

    public void showInterstitial()
    {
        if (!interstitialLoaded)
        {
            return;
        }
        interstitialLoaded = false;
        Shown.Add("interstitial");
        IronSourceEvents.RaiseInterstitialAdOpened();
        IronSourceEvents.RaiseInterstitialAdShowSucceeded();
        IronSourceEvents.RaiseInterstitialAdClosed();
    }

    public void showOfferwall(string placementName)
    {
        Shown.Add("offerwall:" + placementName);
        pendingCredits += OfferwallCredits;
    }

    /// <summary>Credits what the offerwall earned since the last call, if anything.</summary>
    public void getOfferwallCredits()
    {
        if (pendingCredits <= 0)
        {
            return;
        }
        int credits = pendingCredits;
        pendingCredits = 0;
        totalCredits += credits;
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict["credits"] = credits;
        dict["totalCredits"] = totalCredits;
        dict["totalCreditsFlag"] = false;
        IronSourceEvents.RaiseOfferwallAdCredited(dict);
    }
}

public class IronSourceConfig
{
    public static IronSourceConfig Instance { get; } = new IronSourceConfig();

    public void setClientSideCallbacks(bool status)
    {
        // The stand-in has no server: every reward is already a client-side callback.
    }
}

public class IronSourceAdUnits
{
    public const string REWARDED_VIDEO = "rewardedvideo";
    public const string INTERSTITIAL = "interstitial";
    public const string OFFERWALL = "offerwall";
}

public class IronSourcePlacement
{
}

public class IronSourceError
{
    private readonly int code;
    private readonly string description;

    public IronSourceError(int errorCode, string errorDescription)
    {
        code = errorCode;
        description = errorDescription;
    }

    public override string ToString()
    {
        return code + " : " + description;
    }
}
