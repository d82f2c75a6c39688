/*
 * Checks XP levels: moves after the level-up interval raise the level, open the LevelUp popup with
 * the theme's banner text and pause the game, and closing it resumes play. Reaching level 3 also
 * sets the score multiplier to x2 and, after the banner, asks for a rating whose refusal is saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class XpTests : GameTest
{
    [Fact]
    public void MovesRaiseLevelAndShowLevelUpBannerThenPlayResumes()
    {
        Play(AllTwos);
        // Once the level-up interval has run out each move earns the largest step.
        game.Wait(10);
        MakeMove();
        // The level-up comes on the second move, not the first.
        Assert.DoesNotContain("LevelUp", game.Popups);
        MakeMove();

        Assert.Equal(new[] { "LevelUp" }, game.Popups);
        Assert.Equal(2, contexts.gameState.xpLevel.value);
        var popup = game.Active<LevelUpPopup>().Single();
        Assert.Equal(AppServices.themeService.GetBannerText(2), popup.bannerText.text);
        Assert.True(contexts.gameState.hasGamePaused);

        game.Click("LevelUp/closeButton");
        game.Wait(0.5f);
        Assert.Empty(game.Popups);
        Assert.False(contexts.gameState.hasGamePaused);
        Assert.Equal(1f, Time.timeScale);
        // A further move works, so the board is live again.
        MakeMove();
    }

    [Fact]
    public void RateLevelShowsRatePopupAndNoThanksIsRemembered()
    {
        // Starts from 5 saved XP events at level 2, so four more moves reach level 3.
        Saved(("totalXpEvents", 5), ("xpLevel", 2));
        Play(AllTwos);
        game.Wait(10);
        for (var i = 0; i < 4; i++) MakeMove();

        Assert.Equal(3, contexts.gameState.xpLevel.value);
        Assert.Equal("x2", game.Active<UIOverlayController>().Single().scoreMultiplierLabel.text);
        game.Click("LevelUp/closeButton");
        game.Wait(0.5f);
        // The Rate popup follows only once the LevelUp banner is closed.
        Assert.Equal(new[] { "Rate" }, game.Popups);

        game.Click("Rate/noThanksButton");
        game.Wait(0.5f);
        Assert.DoesNotContain("Rate", game.Popups);

        Boot();
        // No thanks is stored as rate in user data, and the level also survives the reboot.
        Assert.True(AppServices.userDataService.rate);
        Assert.Equal(3, contexts.gameState.xpLevel.value);
    }
}
