/*
 * Reports tracking events to Facebook app events through the Facebook Unity SDK. Session start
 * makes sure the SDK is initialized before it activates the app and logs, and session end is
 * skipped when the SDK is not ready. Most other events map to Facebook event names with fixed
 * parameters, and the interstitial milestones build their labels from AppServices.userDataService.
 * Purchase calls log nothing here.
 */
using Facebook.Unity;
using System.Collections.Generic;

using UnityEngine;

using DesperateDevs.Logging;

public class FacebookTracker : ITracker
{
    /// <summary>
    /// Both properties read AppServices on every call, so the early services must exist before any
    /// event that uses them is tracked.
    /// </summary>
    static UserDataService userDataService => AppServices.userDataService;
    static ThemeService themeService => AppServices.themeService;

    readonly Logger _logger = fabl.GetLogger(typeof(FacebookTracker).FullName);

    public void TrackSessionStart()
    {
        // If the SDK isn't ready yet, the activation and event are deferred to FB.Init's
        // completion callback instead of being dropped.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
            FB.LogAppEvent("session_start");
        }
        else
        {
            //Handle FB.Init
            FB.Init( () =>
            {
                FB.ActivateApp();
                FB.LogAppEvent("session_start");
            });
        }
    }

    public void TrackSessionEnd(int duration)
    {
        // Without an initialized SDK the session end is not logged. Otherwise it carries the XP
        // level, the duration passed in and the current theme's name.
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("session_end", null, new Dictionary<string, object>{
                { "xp_level", userDataService.xpLevel},
                { "duration", duration},
                { "theme", themeService.currentTheme.name}
            });
        }
    }

    public void TrackRestart()
    {
        FB.LogAppEvent("restart");
    }

    public void TrackTutorialComplete()
    {
        FB.LogAppEvent("fb_mobile_tutorial_completion", null, new Dictionary<string, object>{
            { "fb_content_type", "Tutorial"},
            { "fb_content_id", "Tutorial"},
            { "fb_success", true}
        });
    }

    public void TrackRate()
    {
        FB.LogAppEvent("rate");
    }

    public void TrackXpromo()
    {
        FB.LogAppEvent("fb_mobile_add_to_wishlist", null, new Dictionary<string, object>{
            { "fb_content_id", "xpromo" }
        });
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {}

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {}

    public void TrackInterstitialAchievement1()
    {
        // TrackingService calls this on the tenth interstitial, so the level label reads
        // "10_interstitials".
        FB.LogAppEvent("fb_mobile_level_achieved", null, new Dictionary<string, object>{
            { "fb_level", userDataService.interstitialsSeen + "_interstitials"}
        });
    }

    public void TrackInterstitialAchievement2()
    {
        // Called on the twenty-fifth interstitial, giving "25_interstitials".
        FB.LogAppEvent("fb_mobile_achievement_unlocked", null, new Dictionary<string, object>{
            { "fb_description", userDataService.interstitialsSeen + "_interstitials"}
        });
    }

    public void TrackInterstitialShow()
    {
        // Logged as a content view worth 0.01 in USD. Leaving an interstitial logs 0.1, and
        // showing a rewarded video logs 0.01.
        FB.LogAppEvent("fb_mobile_content_view", 0.01f, new Dictionary<string, object>{
            { "fb_content_type", "Ad"},
            { "fb_content_id", "interstitial"},
            { "fb_currency", "USD"}
        });
    }

    public void TrackInterstitialFail()
    {
        FB.LogAppEvent("interstitial_fail");
    }

    public void TrackInterstitialLeave()
    {
        FB.LogAppEvent("fb_mobile_content_view", 0.1f, new Dictionary<string, object>{
            { "fb_content_type", "Ad"},
            { "fb_content_id", "interclick"},
            { "fb_currency", "USD"}
        });
        // interclick defines a click
    }

    public void TrackRewardedVideoShow()
    {
        FB.LogAppEvent("fb_mobile_content_view", 0.01f, new Dictionary<string, object>{
            { "fb_content_type", "Ad"},
            { "fb_content_id", "rewarded_video"},
            { "fb_currency", "USD"}
        });
    }

    public void TrackRewardedVideoFail()
    {
        FB.LogAppEvent("rewarded_video_fail");
    }

    public void TrackRewardedVideoLeave()
    {
        FB.LogAppEvent("rewarded_video_leave");
    }
}
