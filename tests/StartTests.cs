/*
 * Checks the first screens after boot: a first run asks the GDPR question and then opens tutorial
 * step 0 with one row of five 2s, while a run with the tutorial done shows the main menu and Play
 * fills all 30 cells with 2, 4 or 8.
 */
using System.Linq;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void FirstBootAsksGdprThenReachesTutorialStepZero()
    {
        game = GameHost.Boot(dataDir);
        Assert.Equal(new[] { "gdprPopup" }, game.Popups);
        // GR is expected among the countries that need consent.
        Assert.True(AppServices.localeService.NeedsGDPRConsent("GR"));

        game.Click("okButton");
        game.Wait(0.5f);

        Assert.Equal(0, contexts.gameState.currentTutorialStep.value);
        Assert.Equal(new[] { "2", "2", "2", "2", "2" }, Row(0));
        Assert.Null(game.ViewAt(0, 1));
        Assert.DoesNotContain("MainMenu", game.Popups);
    }

    [Fact]
    public void CompletedTutorialShowsMenuAndPlayFillsBoard()
    {
        Boot();
        Assert.Equal(new[] { "MainMenu" }, game.Popups);

        game.Click("playButton");
        game.Wait(0.5f);

        Assert.Empty(game.Popups);
        for (var y = 0; y < 6; y++)
        {
            Assert.All(Row(y), label => Assert.Contains(label, new[] { "2", "4", "8" }));
        }
        // y = 6 is past the board's six rows, so no piece is there.
        Assert.Null(game.ViewAt(0, 6));
        Assert.Contains("Overlay/boostButtons/shuffleBoostButton/boostButton", game.Buttons);
    }
}
