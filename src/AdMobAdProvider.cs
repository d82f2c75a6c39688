// Stand-in for the AdMob/Vungle ad network: no ads exist here; interstitials fail, rewarded videos are not available unless granted.
using System;

public class AdMobAdProvider : IAdProvider
{
    /// <summary>
    /// Set by a test to make rewarded videos play and reward.
    /// </summary>
    public static bool grantRewardedVideos;

    public static bool bannerShown;

    readonly TrackingService _trackingService;

    public AdMobAdProvider(Contexts contexts, ConfigService configService, UserDataService userDataService, TrackingService trackingService)
    {
        _trackingService = trackingService;
    }

    public void ShowBanner()
    {
        bannerShown = true;
    }

    public void HideBanner()
    {
        bannerShown = false;
    }

    public void ShowInterstitial(Action onComplete)
    {
        _trackingService.TrackInterstitialFail();
        onComplete();
    }

    public void ShowRewardedVideo(Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed)
    {
        if (grantRewardedVideos)
        {
            _trackingService.TrackRewardedVideoShow();
            onRewardedVideo(true);
        }
        else
        {
            onRewardedVideoNotAvailable();
        }
    }

    public void OnApplicationPause(bool paused)
    {
    }
}
