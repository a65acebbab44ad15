/*
 * Wraps the IronSource SDK for rewarded videos, interstitials and the offerwall, and turns its
 * callbacks into game rewards. Awake picks a platform key and starts the SDK, Start subscribes the
 * handlers and OnDestroy removes them. A rewarded video pays through GiveReward only once both the
 * reward and the close callbacks have arrived, in either order, and only while the ShowingAd key
 * set by ShowAd exists. Interstitials count down per pot item and are shown as soon as they load.
 * Offerwall credits are saved in PlayerPrefs until GiveGemsReward spawns them as gem particles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SuperSonicManager : MonoBehaviour 
{
    /// <summary>
    /// The first instance to wake becomes the singleton; every instance still initialises the SDK
    /// and subscribes its handlers.
    /// </summary>
    public static SuperSonicManager instance;
    /// <summary>
    /// Set by the public ShowAd and read by GiveReward to choose between coins and a time skip.
    /// </summary>
    private int RewardToGive;
    private bool isRewardCoins;
    Action EndCallback;

    /// <summary>
    /// Live queries to the SDK; nothing is cached.
    /// </summary>
    public static bool isAdReady
    {
        get
        {
            return IronSource.Agent.isRewardedVideoAvailable();
        }
    }

    public static bool interstitialReady
    {
        get
        {
            return IronSource.Agent.isInterstitialReady();
        }
    }

    /// <summary>
    /// True from ShowAd until an end, fail or reward callback for the rewarded video. FixedUpdate
    /// and WaitForAd read it.
    /// </summary>
    bool isAdPlaying = false;
    /// <summary>
    /// Each flag records one of the two callbacks a finished video sends. Whichever handler finds
    /// the other flag already set pays the reward.
    /// </summary>
    public bool videoended = false;
    public bool videoclosed = false;
    private bool usingIronSource = true;
    public GameObject LANDADORActivator;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        IronSourceConfig.Instance.setClientSideCallbacks(true);

        string id = string.Empty;
        // Every platform other than Android, the editor included, gets the iOS key.
        if (Application.platform == RuntimePlatform.Android)
        {
            id = "YOUR_IRONSOURCE_ANDROID_APP_KEY";
        }
        else
        {
            id = "YOUR_IRONSOURCE_IOS_APP_KEY";
        }

        // Only these three ad units are initialised.
        IronSource.Agent.init(id, IronSourceAdUnits.REWARDED_VIDEO, IronSourceAdUnits.INTERSTITIAL, IronSourceAdUnits.OFFERWALL);
    }

    void Start()
    {
        // For each event, C# binds the IronSourceVideoEnd overload whose parameters match that
        // event's delegate.
        IronSourceEvents.onRewardedVideoAdClosedEvent += IronSourceVideoEnd;
        IronSourceEvents.onRewardedVideoAdEndedEvent += IronSourceVideoEnd;
        IronSourceEvents.onRewardedVideoAdRewardedEvent += IronSourceAdFinished;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += IronSourceVideoEnd;
        // Opening a video freezes game time; the end, fail, reward and demand-only close handlers
        // set it back to 1.
        IronSourceEvents.onRewardedVideoAdOpenedEvent += PauseApp;
        IronSourceEvents.onRewardedVideoAdClosedDemandOnlyEvent += ClosedDemand;

        IronSourceEvents.onInterstitialAdReadyEvent += InterstitialAdReadyEvent;
        IronSourceEvents.onInterstitialAdShowSucceededEvent += InterstitialAdShowSucceededEvent;
        IronSourceEvents.onInterstitialAdOpenedEvent += InterstitialAdOpenedEvent;
        IronSourceEvents.onInterstitialAdClosedEvent += InterstitialAdClosedEvent;
        // Every item from PotManager counts towards the next interstitial.
        PotManager.GotItem += LoadInterstitial;

        //offerwall Events
        IronSourceEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        IronSourceEvents.onOfferwallAvailableEvent += OfferwallAvailableEvent;

        IronSource.Agent.validateIntegration();
    }

    /// <summary>
    /// Mirrors Start, so the static events keep no handlers of a destroyed manager.
    /// </summary>
    void OnDestroy()
    {
        IronSourceEvents.onRewardedVideoAdClosedEvent -= IronSourceVideoEnd;
        IronSourceEvents.onRewardedVideoAdEndedEvent -= IronSourceVideoEnd;
        IronSourceEvents.onRewardedVideoAdRewardedEvent -= IronSourceAdFinished;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent -= IronSourceVideoEnd;
        IronSourceEvents.onRewardedVideoAdOpenedEvent -= PauseApp;
        IronSourceEvents.onRewardedVideoAdClosedDemandOnlyEvent -= ClosedDemand;

        IronSourceEvents.onInterstitialAdReadyEvent -= InterstitialAdReadyEvent;
        IronSourceEvents.onInterstitialAdShowSucceededEvent -= InterstitialAdShowSucceededEvent;
        IronSourceEvents.onInterstitialAdOpenedEvent -= InterstitialAdOpenedEvent;
        IronSourceEvents.onInterstitialAdClosedEvent -= InterstitialAdClosedEvent;
        PotManager.GotItem -= LoadInterstitial;

        IronSourceEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
        IronSourceEvents.onOfferwallAvailableEvent -= OfferwallAvailableEvent;
    }

    void PauseApp()
    {
        Time.timeScale = 0;
        Debug.Log("Pause App");
    }
    void ClosedDemand(string value)
    {
        Time.timeScale = 1;
        Debug.Log("Closed Demand");
    }

    /// <summary>
    /// Failure path: resumes time and clears isAdPlaying but sets neither flag, so nothing is paid.
    /// </summary>
    void IronSourceVideoEnd(IronSourceError value = null)
    {
        isAdPlaying = false;
        Time.timeScale = 1;
        Debug.Log("IronSource VideoEnds XX");
    }
    /// <summary>
    /// Pays only if the rewarded event already set videoended; if the reward event arrives after
    /// close, IronSourceAdFinished pays.
    /// </summary>
    void IronSourceVideoEnd()
    {
        isAdPlaying = false;
        videoclosed = true;
        Time.timeScale = 1;
        Debug.Log("IronSource VideoEnds NO ERROR");
        if (videoended)
        {
            Debug.Log("ISAdFinished");
            GiveReward();
        }
    }

    void VideoEndEvent()
    {
        isAdPlaying = false;
        Debug.Log("ISVideoEndEvent");
        Time.timeScale = 1;
    }

    /// <summary>
    /// Reward callback; it pays only if the close callback came first and otherwise leaves payment
    /// to IronSourceVideoEnd.
    /// </summary>
    void IronSourceAdFinished(IronSourcePlacement placement)
    {
        isAdPlaying = false;
        videoended = true;
        Time.timeScale = 1;
        if (videoclosed)
        {
            GiveReward();
        }
    }

    /// <summary>
    /// The ShowingAd key limits payment to one per ShowAd, because the first payment deletes it and
    /// any repeat call returns early. Example: reward then close pays on the close, close then
    /// reward pays on the reward, and a close with no reward pays nothing.
    /// </summary>
    void GiveReward()
    {
        if (!PlayerPrefs.HasKey("ShowingAd"))
        {
            return;
        }
        PlayerPrefs.DeleteKey("ShowingAd");

        if (isRewardCoins)
        {
            PotManager.instance.GiveCoins(RewardToGive);
        }
        else
        {
            // With isRewardCoins false, the reward is a ForceReturnTime call instead of coins.
            PotManager.instance.ForceReturnTime();
        }
    }

    /// <summary>
    /// Stores the reward before showing so that GiveReward can read it, whichever callback pays.
    /// </summary>
    public void ShowAd(int Reward, bool isCoins)
    {
        PlayerPrefs.SetInt("ShowingAd", 1);
        RewardToGive = Reward;
        isRewardCoins = isCoins;
        ShowAd("rewardedVideo");
    }

    /// <summary>
    /// Clears both flags so that callbacks from an earlier video cannot complete this one.
    /// </summary>
    void ShowAd(string zone = "")
    {
        PlayerPrefs.SetInt("ShowingAd", 1);

        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }
        isAdPlaying = true;
        videoended = false;
        videoclosed = false;

       IronSource.Agent.showRewardedVideo();
    }

    /// <summary>
    /// Freezes time, waits one frame, then waits until isAdPlaying clears and restores the time
    /// scale it found on entry.
    /// </summary>
    IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        Debug.Log("WAITING START");
        Time.timeScale = 0f;

        yield return null;

        while (isAdPlaying)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
        Debug.Log("WAITING END");
    }

    /// <summary>
    /// Each pause or resume polls offerwall credits, which may raise OfferwallAdCreditedEvent.
    /// </summary>
    void OnApplicationPause(bool isPaused)
    {
        IronSource.Agent.onApplicationPause(isPaused);
        IronSource.Agent.getOfferwallCredits();
    }

    /// <summary>
    /// Outside a rewarded video, the screen is forced back to portrait on every fixed step.
    /// </summary>
    void FixedUpdate()
    {
        if (!isAdPlaying && Screen.orientation != ScreenOrientation.Portrait)
        {
            Screen.orientation = ScreenOrientation.Portrait;
        }
    }

    /// <summary>
    /// Both a successful show and the opened event reset the countdown to 3 items.
    /// </summary>
    void InterstitialAdShowSucceededEvent()
    {
        //set pot item times
        Debug.Log("YOU HERE");
        PlayerPrefs.SetInt("ItemsForInterstitial", 3);
    }
    /// <summary>
    /// Closing an interstitial grants a gold reward through PotManager.
    /// </summary>
    void InterstitialAdClosedEvent()
    {
        Debug.Log("GIVE SOME FREE COINS!");
        PotManager.instance.CallGoldReward(false, false, true);
    }
    /// <summary>
    /// The ad is shown as soon as it is ready, so loading one in LoadInterstitial is enough to
    /// display it.
    /// </summary>
    void InterstitialAdReadyEvent()
    {
        ShowInsterstitial();
    }
    void InterstitialAdOpenedEvent()
    {
        Debug.Log("OR HERE??");
        //set pot item times

        PlayerPrefs.SetInt("ItemsForInterstitial", 3);
    }

    /// <summary>
    /// Before 20 travels nothing is counted. After that, from the default countdown of 3, items
    /// take it to 2, 1 and 0, and the fourth item loads an interstitial. Each item while the
    /// countdown stays at 0 loads another, until an opened or shown event resets it.
    /// </summary>
    public void LoadInterstitial()
    {
        if (TimeManager.TravelCount >= 20)
        {
            int ItemsForInterstitial = PlayerPrefs.GetInt("ItemsForInterstitial", 3);

            if (ItemsForInterstitial <= 0)
            {
                Debug.Log(this + ", LoadInterstitial");
                StartCoroutine(WaitForClosure());
            }
            else
            {
                Debug.Log("Interstitial: " + ItemsForInterstitial);
                PlayerPrefs.SetInt("ItemsForInterstitial", ItemsForInterstitial - 1);
            }
        }
        else
        {
            Debug.Log("Travel count: " + TimeManager.TravelCount);
        }
    }

    /// <summary>
    /// Waits at least one frame and until LANDADORActivator is hidden, so the ad does not cover that
    /// screen.
    /// </summary>
    IEnumerator WaitForClosure()
    {
        yield return null;
        while (LANDADORActivator.activeSelf)
        {
            yield return null;
        }
        IronSource.Agent.loadInterstitial();
    }

    public void ShowInsterstitial()
    {
        IronSource.Agent.showInterstitial();
    }

    public Transform offerwallSucces;
    private int totalGemsRewarded;
    public ScaleTweenV2 selectedTween;

    /// <summary>
    /// Any credits, those from polling in OnApplicationPause too, open the success panel, which
    /// pays them; credits not yet collected add up.
    /// </summary>
    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        Debug.Log(this + "OfferwallAdCreditedEvent");
        Debug.Log("I got OfferwallAdCreditedEvent, current credits = " + dict["credits"] + ", totalCredits = " + dict["totalCredits"]);
        // Only this callback's credits are counted; totalCredits is only logged.
        totalGemsRewarded = (Convert.ToInt32(dict["credits"]));
        if (totalGemsRewarded > 0)
        {
            PlayerPrefs.SetInt("totalGemsRewarded", PlayerPrefs.GetInt("totalGemsRewarded", 0) + totalGemsRewarded);
            // Clears the flag that OnClickOfferWall sets.
            PlayerPrefs.SetInt("offerwallView", 0);
            offerwallSucces.gameObject.SetActive(true);
        }
        Debug.Log("Convert.ToInt32 totalGemsRewarded: " + totalGemsRewarded);
    }

    /// <summary>
    /// Reads the saved total and zeroes it before spawning, so a second call pays nothing. The gems
    /// start at this object's position, and the success panel is hidden afterwards.
    /// </summary>
    public void GiveGemsReward()
    {
        totalGemsRewarded = PlayerPrefs.GetInt("totalGemsRewarded",0);
        PlayerPrefs.SetInt("totalGemsRewarded", 0);
        StartCoroutine(RewardGems(transform.position, totalGemsRewarded, Inventory.GetGemCount(), selectedTween, true));
        offerwallSucces.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets totalGemsRewarded too, because RewardGems does nothing unless that field is above 0.
    /// </summary>
    public void GiveGemsRewardOutside(int value, Vector3 spawnPosition)
    {
        totalGemsRewarded = value;
        StartCoroutine(RewardGems(spawnPosition, value, Inventory.GetGemCount(), selectedTween, true));
    }

    /// <summary>
    /// Splits the amount into at most 20 pops spaced 0.1 s apart, then spawns any remainder in one
    /// last pop. Example: 53 gems give PopSizes 2, so twenty pops of 2 make 40 and a final pop
    /// makes 13; 7 gems give seven pops of 1. StartEarnings is only a local tally, not the
    /// inventory.
    /// </summary>
    IEnumerator RewardGems(Vector3 position, int AmmountToGive, int StartEarnings, ScaleTweenV2 iTween = null, bool isGem = false)
    {
        // Gated by the field, not by AmmountToGive.
        if (totalGemsRewarded > 0)
        {
            int TargetEarnings = StartEarnings + AmmountToGive;
            int PopSizes = AmmountToGive / 20;
            int loopTimes = 20;
            if (AmmountToGive <= 20)
            {
                PopSizes = 1;
                loopTimes = AmmountToGive;
            }
            for (int i = 0; i < loopTimes; i++)
            {
                if (!isGem)
                {
                    ParticleController.SpawnCoinAtPosition(position, PopSizes, iTween);
                }
                else
                {
                    ParticleController.SpawnGemAtPosition(position, PopSizes, iTween);
                }

                StartEarnings += PopSizes;
                yield return new UnityEngine.WaitForSeconds(.1f);
            }

            if (StartEarnings < TargetEarnings)
            {
                if (!isGem)
                {
                    ParticleController.SpawnCoinAtPosition(position, TargetEarnings - StartEarnings, iTween);
                }
                else
                {
                    ParticleController.SpawnGemAtPosition(position, TargetEarnings - StartEarnings, iTween);
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Availability triggers a credit poll whatever the flag says.
    /// </summary>
    void OfferwallAvailableEvent(bool canShowOfferwall)
    {
        Debug.Log(this + "OfferwallAvailableEvent");
        IronSource.Agent.getOfferwallCredits();
    }

    void TriggerGemsReward(int value)
    {
        Inventory.AddGem(value);
    }

    void AddSingleReward()
    {
        Inventory.AddGem(1);
    }

    /// <summary>
    /// offerwallView stays 1 until OfferwallAdCreditedEvent receives credits above 0.
    /// </summary>
    public void OnClickOfferWall()
    {
        Debug.Log("--- Show Offerwall ---");
        IronSource.Agent.showOfferwall("DefaultOfferWall");
        PlayerPrefs.SetInt("offerwallView",1);
    }
}
