/*
 * Sends tracking events to Unity Analytics as custom events with fixed names, and only session end
 * attaches data, the duration. The purchase and interstitial milestone methods have empty bodies,
 * so nothing is sent for them.
 */
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityTracker : ITracker
{
    public void TrackSessionStart()
    {
        Analytics.CustomEvent("session_start");
    }

    public void TrackSessionEnd(int duration)
    {
        // When called through TrackingService, the duration is already rounded to a whole number.
        Analytics.CustomEvent("session_end", new Dictionary<string, object>{
            { "duration", duration}
        });
    }

    public void TrackRestart()
    {
        Analytics.CustomEvent("restart");
    }

    public void TrackTutorialComplete()
    {
        Analytics.CustomEvent("tutorial_complete");
    }

    public void TrackRate()
    {
        Analytics.CustomEvent("rate");
    }

    public void TrackXpromo()
    {
        Analytics.CustomEvent("xpromo");
    }

    /// <summary>
    /// Purchases produce no Unity Analytics event.
    /// </summary>
    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {}

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {}

    public void TrackInterstitialAchievement1()
    {
    }

    public void TrackInterstitialAchievement2()
    {
    }

    public void TrackInterstitialShow()
    {
        // Interstitial and rewarded video events carry no parameters, and the interstitial count
        // is not sent here.
        Analytics.CustomEvent("interstitial_show");
    }

    public void TrackInterstitialFail()
    {
        Analytics.CustomEvent("interstitial_fail");
    }

    public void TrackInterstitialLeave()
    {
        Analytics.CustomEvent("interstitial_leave");
    }

    public void TrackRewardedVideoShow()
    {
        Analytics.CustomEvent("rewarded_video_show");
    }

    public void TrackRewardedVideoFail()
    {
        Analytics.CustomEvent("rewarded_video_fail");
    }

    public void TrackRewardedVideoLeave()
    {
        Analytics.CustomEvent("rewarded_video_leave");
    }
}
