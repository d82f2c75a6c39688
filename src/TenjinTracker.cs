/// <summary>
/// Forwards session starts and purchases to a Tenjin instance and ignores every other tracking
/// event. The constructor opts in or out once, based on the user's stored GDPR consent, so
/// AppServices.userDataService must exist before this tracker is built.
/// </summary>
public class TenjinTracker : ITracker
{
    static UserDataService userDataService => AppServices.userDataService;

    readonly BaseTenjin _tracker;

    public TenjinTracker(string tenjinApiKey)
    {
        _tracker = Tenjin.getInstance(tenjinApiKey);

        // Any consent other than NONE opts in, and NONE opts out.
        if (userDataService.gdprConsent != GdprConsent.NONE)
        {
            _tracker.OptIn();
        }
        else
        {
            _tracker.OptOut();
        }
    }

    public void TrackSessionStart()
    {
        _tracker.Connect();
    }

    public void TrackSessionEnd(int duration)
    {
    }

    public void TrackRestart()
    {
    }

    public void TrackTutorialComplete()
    {
    }

    public void TrackRate()
    {
    }

    public void TrackXpromo()
    {
    }

    public void TrackAndroidPurchase(string productId, string currencyCode, int quantity, double unitPrice, string receipt, string signature)
    {
        // Android purchases pass a null transaction id and iOS purchases pass a null signature,
        // and both go through the same Transaction call.
        _tracker.Transaction(productId, currencyCode, quantity, unitPrice, null, receipt, signature);
    }

    public void TrackIosPurchase(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt)
    {
        _tracker.Transaction(productId, currencyCode, quantity, unitPrice, transactionId, receipt, null);
    }

    public void TrackInterstitialAchievement1()
    {
    }

    public void TrackInterstitialAchievement2()
    {
    }

    public void TrackInterstitialShow()
    {
    }

    public void TrackInterstitialFail()
    {
    }

    public void TrackInterstitialLeave()
    {
    }

    public void TrackRewardedVideoShow()
    {
    }

    public void TrackRewardedVideoFail()
    {
    }

    public void TrackRewardedVideoLeave()
    {
    }
}
