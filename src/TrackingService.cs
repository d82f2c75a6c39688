/*
 * Passes each tracking event to every tracker, in the order the trackers were given to the
 * constructor. It also keeps some state of its own. The session start time is used to work out
 * session length, and the interstitial count in user data triggers milestone events at ten and
 * twenty-five shows.
 */
using Entitas;
using System;

public class TrackingService
{
    readonly ITracker[] _trackers;
    readonly UserDataService _userDataService;
    readonly TimeService _timeService;

    float _sessionStartedTime;
    float _roundStartedTime;

    public TrackingService(UserDataService userDataService, TimeService timeService, params ITracker[] trackers)
    {
        _userDataService = userDataService;
        _timeService = timeService;
        _trackers = trackers;
    }

    // Game

    public void TrackSessionStart()
    {
        // The session start time is kept so that TrackSessionEnd can work out the duration.
        _sessionStartedTime = _timeService.time;
        foreach (var tracker in _trackers)
        {
            tracker.TrackSessionStart();
        }
    }

    public void TrackSessionEnd()
    {
        // The duration is the difference in timeService.time, rounded to a whole number: a start
        // of 10.4 and an end of 73.7 give 63. Calling this without TrackSessionStart measures from
        // zero.
        var duration = (int)Math.Round(_timeService.time - _sessionStartedTime);
        foreach (var tracker in _trackers)
        {
            tracker.TrackSessionEnd(duration);
        }
    }

    public void TrackRestart()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRestart();
        }
    }

    public void TrackTutorialComplete()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackTutorialComplete();
        }
    }

    public void TrackRate()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRate();
        }
    }

    public void TrackXpromo()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackXpromo();
        }
    }

    public void TrackPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        // The receipt is parsed once and the extracted signature is passed to every tracker. A
        // receipt that fails to parse gives an empty signature.
        var googlePurchaseData = new GooglePurchaseData(receipt);
        foreach (var tracker in _trackers)
        {
            tracker.TrackAndroidPurchase(productId, currencyCode, quantity, unitPrice, receipt, googlePurchaseData.signature);
        }
    }

    public void TrackInterstitialShow()
    {
        // The count is raised before the milestone checks, so the tenth call fires the first
        // achievement and the twenty-fifth call fires the second.
        _userDataService.interstitialsSeen++;
        if (_userDataService.interstitialsSeen == 10)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackInterstitialAchievement1();
            }
        }
        if (_userDataService.interstitialsSeen == 25)
        {
            foreach (var tracker in _trackers)
            {
                tracker.TrackInterstitialAchievement2();
            }
        }

        // The regular show event comes after any milestone, so trackers see the achievement first
        // and then the show.
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialShow();
        }
    }

    public void TrackInterstitialFail()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialFail();
        }
    }

    public void TrackInterstitialLeave()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackInterstitialLeave();
        }
    }

    public void TrackRewardedVideoShow()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoShow();
        }
    }

    public void TrackRewardedVideoFail()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoFail();
        }
    }

    public void TrackRewardedVideoLeave()
    {
        foreach (var tracker in _trackers)
        {
            tracker.TrackRewardedVideoLeave();
        }
    }
}
