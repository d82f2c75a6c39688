/*
 * Checks the shop against UnityPurchasing's flags: with the store unavailable prices read n/a and
 * purchases change nothing, while with purchases approved no-ads hides the banner and its buttons
 * and a pack adds boosts, both kept after a reboot. Dispose calls UnityPurchasing.Reset so the
 * flags do not reach other tests.
 */
using System.Linq;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Single throws unless exactly one PurchaseButton has that name.
    /// </summary>
    string Price(string button) => game.Active<Match_n_Tile.PurchaseButton>().Single(b => b.name == button).priceLabel.text;

    [Fact]
    public void UnpaidStoreShowsNoPricesAndPurchaseChangesNothing()
    {
        Boot();
        game.Click("MainMenu/shopButton");
        Assert.Equal("n/a", Price("boostButton1"));
        // Button paths before buying, to show that a refused purchase leaves the UI as it was.
        var buttons = game.Buttons.ToArray();

        game.Click("Shop/boostButton1");
        game.Click("Shop/noAdsButton");

        Assert.Equal(0, contexts.gameState.purchasedBoosts.value);
        Assert.False(AppServices.userDataService.noAds);
        Assert.Equal(buttons, game.Buttons);
        Assert.True(AdMobAdProvider.bannerShown);
    }

    [Fact]
    public void ApprovedNoAdsHidesBannerAndButtonsAndPackAddsBoosts()
    {
        UnityPurchasing.storeAvailable = true;
        UnityPurchasing.approvePurchases = true;
        Boot();
        Assert.True(AdMobAdProvider.bannerShown);
        game.Click("MainMenu/shopButton");
        Assert.NotEqual("n/a", Price("noAdsButton"));

        game.Click("Shop/noAdsButton");
        game.Click("Shop/boostButton1");

        Assert.False(AdMobAdProvider.bannerShown);
        Assert.DoesNotContain("Shop/noAdsButton", game.Buttons);
        // boostButton1 adds three boosts, starting from none.
        Assert.Equal(3, contexts.gameState.purchasedBoosts.value);
        game.Click("Shop/closeButton");
        game.Click("MainMenu/settingsButton");
        Assert.DoesNotContain("Settings/noAdsButton", game.Buttons);

        Boot();
        Assert.False(AdMobAdProvider.bannerShown);
        Assert.Equal(3, contexts.gameState.purchasedBoosts.value);
    }

    [Fact]
    public void SpinnerShowsWhileStoreInitializes()
    {
        Boot();
        // onClick is invoked directly and frames are stepped one call at a time, to catch the
        // spinner while the store initializes.
        game.Active<UnityEngine.UI.Button>().Single(b => b.name == "shopButton").onClick.Invoke();
        game.Frames(1);
        Assert.Contains("AsyncWaiting", game.Popups);
        game.Frames(2);
        Assert.DoesNotContain("AsyncWaiting", game.Popups);
    }
}
