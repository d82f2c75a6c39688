/*
 * Wraps an ad provider to show banners, interstitials and rewarded videos, and respects the user's
 * noAds setting for banners and interstitials. The constructor registers this service on a new app
 * entity for initialized and paused events: initialization shows the banner, and pause changes are
 * forwarded to the provider. Interstitials pause the game with timeScale 0 and isAsyncLoading
 * until the provider's completion callback restores both. ShowInterstitial also rate-limits
 * through isAdFree, which uses the time the last interstitial was shown and a count of skipped
 * requests.
 */
using System;
using DesperateDevs.Logging;
using UnityEngine;

public class AdService : IInitializedListener, IApplicationPausedListener {
    private readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(AdService).FullName);

    private readonly Contexts _contexts;
    private readonly IAdProvider _adProvider;
    private readonly ConfigService _configService;
    private readonly UserDataService _userDataService;
    private readonly TimeService _timeService;

    /// <summary>
    /// Starts as a default DateTime, so the first elapsed interval is huge and the first
    /// ShowInterstitial is never ad-free.
    /// </summary>
    private DateTime _lastInterstitial;
    private int _skippedInterstitials;

    public AdService(Contexts contexts, IAdProvider adProvider, ConfigService configService,
            UserDataService userDataService, TimeService timeService) {
        _contexts = contexts;
        _adProvider = adProvider;
        _configService = configService;
        _userDataService = userDataService;
        _timeService = timeService;
        _lastInterstitial = new DateTime();
        _skippedInterstitials = 0;

        var e = contexts.app.CreateEntity();
        e.AddInitializedListener(this);
        e.AddApplicationPausedListener(this);
    }

    public void OnApplicationPaused(AppEntity entity, bool value) {
        _adProvider.OnApplicationPause(value);
    }

    public void OnInitialized(AppEntity entity) {
        if (!_userDataService.noAds) {
            ShowBanner();
        }
    }

    public void ShowBanner()
    {
        _adProvider.ShowBanner();
    }

    public void HideBanner()
    {
        _adProvider.HideBanner();
    }

    /// <summary>
    /// Skips the isAdFree check and leaves the last-shown time and the skip count untouched, so the
    /// rate limit is neither applied nor reset.
    /// </summary>
    public void ForceShowInterstitial(Action onComplete) {
        if (!_userDataService.noAds) {
            _contexts.app.isAsyncLoading = true;
            Time.timeScale = 0;
            _adProvider.ShowInterstitial(() => {
                _contexts.app.isAsyncLoading = false;
                Time.timeScale = 1;
                onComplete?.Invoke();
            });
        } else {
            onComplete?.Invoke();
        }
    }
    
    public void ShowInterstitial(Action onComplete) {
        if (!_userDataService.noAds) {
            if (!isAdFree()) {
                _contexts.app.isAsyncLoading = true;
                Time.timeScale = 0;
                _adProvider.ShowInterstitial(() => {
                    _lastInterstitial = _timeService.now;
                    _skippedInterstitials = 0;
                    _contexts.app.isAsyncLoading = false;
                    Time.timeScale = 1;
                    onComplete?.Invoke();
                });
            } else {
                _logger.Debug("Skipping ads");
                _skippedInterstitials++;
                onComplete?.Invoke();
            }
        } else {
            onComplete?.Invoke();
        }
    }

    public void ShowRewardedVideo(Action<bool> onRewardedVideo, 
        Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed) {
        _adProvider.ShowRewardedVideo(onRewardedVideo, 
            onRewardedVideoNotAvailable, onRewardedVideoFailed);
    }

    /// <summary>
    /// Skips only while both limits hold; reaching the skip limit also resets the counter. With
    /// adFreeSeconds 60 and adFreeTries 3, a call 30 seconds after the last ad with 2 skips returns
    /// true and the count becomes 3. The next call returns false because 3 &lt; 3 fails, resets the
    /// count to 0, and the ad is shown.
    /// </summary>
    private bool isAdFree() {
        var adFreeTime = (_timeService.now - _lastInterstitial).TotalSeconds < _configService.gameConfig.adFreeSeconds;
        var adFreeTries = _skippedInterstitials < _configService.gameConfig.adFreeTries;

        if (_skippedInterstitials >= _configService.gameConfig.adFreeTries) {
            _skippedInterstitials = 0;
        }

        return adFreeTime && adFreeTries;
    }
}
