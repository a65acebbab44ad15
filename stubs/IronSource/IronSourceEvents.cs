// Stand-in for the IronSource ads SDK, written for this project: the SDK's static events, which the
// stand-in's IronSource.Agent raises.
using System;
using System.Collections.Generic;

public class IronSourceEvents
{
    public static event Action onRewardedVideoAdOpenedEvent;
    public static event Action onRewardedVideoAdClosedEvent;
    public static event Action onRewardedVideoAdEndedEvent;
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static event Action<IronSourceError> onRewardedVideoAdShowFailedEvent;
    public static event Action<string> onRewardedVideoAdClosedDemandOnlyEvent;

    public static event Action onInterstitialAdReadyEvent;
    public static event Action onInterstitialAdOpenedEvent;
    public static event Action onInterstitialAdShowSucceededEvent;
    public static event Action onInterstitialAdClosedEvent;

    public static event Action<Dictionary<string, object>> onOfferwallAdCreditedEvent;
    /// <summary>
    /// No Raise method exists here for this event, nor for the ended and demand-only closed
    /// rewarded-video events, so nothing in this stub fires them, unlike the SDK.
    /// </summary>
    public static event Action<bool> onOfferwallAvailableEvent;

    internal static void RaiseRewardedVideoAdOpened()
    {
        onRewardedVideoAdOpenedEvent?.Invoke();
    }

    internal static void RaiseRewardedVideoAdRewarded(IronSourcePlacement placement)
    {
        onRewardedVideoAdRewardedEvent?.Invoke(placement);
    }

    internal static void RaiseRewardedVideoAdClosed()
    {
        onRewardedVideoAdClosedEvent?.Invoke();
    }

    internal static void RaiseRewardedVideoAdShowFailed(IronSourceError error)
    {
        onRewardedVideoAdShowFailedEvent?.Invoke(error);
    }

    internal static void RaiseInterstitialAdReady()
    {
        onInterstitialAdReadyEvent?.Invoke();
    }

    internal static void RaiseInterstitialAdOpened()
    {
        onInterstitialAdOpenedEvent?.Invoke();
    }

    internal static void RaiseInterstitialAdShowSucceeded()
    {
        onInterstitialAdShowSucceededEvent?.Invoke();
    }

    internal static void RaiseInterstitialAdClosed()
    {
        onInterstitialAdClosedEvent?.Invoke();
    }

    internal static void RaiseOfferwallAdCredited(Dictionary<string, object> credits)
    {
        onOfferwallAdCreditedEvent?.Invoke(credits);
    }
}
