/*
 * Ad abstraction for banners, interstitials with a completion callback, and rewarded videos
 * reporting the result, unavailability or failure.
 */
using System;

public interface IAdProvider
{
    void ShowBanner();
    void HideBanner();
    void ShowInterstitial(Action onComplete);
    void ShowRewardedVideo(Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed);
    void OnApplicationPause(bool paused);
}
