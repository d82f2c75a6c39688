/// <summary>
/// Analytics calls for session start and end with duration, restarts, tutorial completion, rating,
/// cross-promotion, Android purchases with receipt and signature, and show, fail and leave events
/// for interstitials and rewarded videos.
/// </summary>
public interface ITracker
{
    void TrackSessionStart();
    void TrackSessionEnd(int duration);
    void TrackRestart();
    void TrackTutorialComplete();
    void TrackRate();
    void TrackXpromo();
    void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature);
    void TrackInterstitialAchievement1();
    void TrackInterstitialAchievement2();
    void TrackInterstitialShow();
    void TrackInterstitialFail();
    void TrackInterstitialLeave();
    void TrackRewardedVideoShow();
    void TrackRewardedVideoFail();
    void TrackRewardedVideoLeave();
}
