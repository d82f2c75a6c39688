/*
 * Implements the tracker interface by writing each tracking call and its arguments to a debug
 * logger, which makes the event stream visible in logs. It keeps no state of its own, and only the
 * interstitial message reads shared data, through AppServices.userDataService.
 */
using DesperateDevs.Logging;

public class DebugTracker : ITracker
{
    /// <summary>
    /// This is resolved on every access, so AppServices must have created userDataService before
    /// TrackInterstitialShow runs.
    /// </summary>
    static UserDataService userDataService => AppServices.userDataService;

    readonly Logger _logger = fabl.GetLogger(typeof(DebugTracker).FullName);

    public void TrackSessionStart()
    {
        _logger.Debug("TrackSessionStart");
    }

    public void TrackSessionEnd(int duration)
    {
        _logger.Debug("TrackSessionEnd, duration: " + duration);
    }

    public void TrackRestart()
    {
        _logger.Debug("TrackRestart");
    }

    public void TrackTutorialComplete()
    {
        _logger.Debug("TrackTutorialComplete");
    }

    public void TrackRate()
    {
        _logger.Debug("TrackRate");
    }

    public void TrackXpromo()
    {
        _logger.Debug("TrackXpromo");
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {
        // A null receipt or signature is printed as the word null, so every argument position
        // still appears in the line.
        _logger.Debug($"{nameof(TrackAndroidPurchase)}: {productId}, {currencyCode}, {quantity}, {unitPrice}, {receipt ?? "null"}, {signature ?? "null"}");
    }

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        _logger.Debug($"{nameof(TrackIosPurchase)}: {productId}, {currencyCode}, {quantity}, {unitPrice}, {transactionId ?? "null"}, {receipt ?? "null"}");
    }

    public void TrackInterstitialAchievement1()
    {
        _logger.Debug("TrackInterstitialAchievement1");
    }

    public void TrackInterstitialAchievement2()
    {
        _logger.Debug("TrackInterstitialAchievement2");
    }

    public void TrackInterstitialShow()
    {
        // When called through TrackingService, the counter has already been raised for this show,
        // so the tenth interstitial logs 10.
        _logger.Debug("TrackInterstitialShowinterstitialsSeen: " + userDataService.interstitialsSeen);
    }

    public void TrackInterstitialFail()
    {
        _logger.Debug("TrackInterstitialFail");
    }

    public void TrackInterstitialLeave()
    {
        _logger.Debug("TrackInterstitialLeave");
    }

    public void TrackRewardedVideoShow()
    {
        _logger.Debug("TrackRewardedVideoShow");
    }

    public void TrackRewardedVideoFail()
    {
        _logger.Debug("TrackRewardedVideoFail");
    }

    public void TrackRewardedVideoLeave()
    {
        _logger.Debug("TrackRewardedVideoLeave");
    }
}
