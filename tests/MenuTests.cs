/*
 * Checks the main menu flow: pausing into the menu and resuming through a countdown, restarting a
 * round, how interstitial ads are spaced over repeated pauses, and the tracking events logged for
 * restart, cross-promo and a finished tutorial. Tracking is read from the console text GameTest
 * captures.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PauseOpensMenuAndPlayResumesAfterCountdown()
    {
        Play();
        game.Click("Overlay/pauseButton");
        Assert.Equal(new[] { "MainMenu" }, game.Popups);
        Assert.True(contexts.gameState.hasGamePaused);
        Assert.DoesNotContain("Overlay/pauseButton", game.Buttons);

        game.Click("MainMenu/playButton");
        // Play from the menu swaps it for the countdown, unpauses at once and brings the pause
        // button back.
        Assert.Equal(new[] { "ResumeCountdown" }, game.Popups);
        Assert.False(contexts.gameState.hasGamePaused);
        Assert.Contains("Overlay/pauseButton", game.Buttons);

        // 3.5 seconds lets the countdown finish and close.
        game.Wait(3.5f);
        Assert.Empty(game.Popups);
        Assert.False(contexts.gameState.isResumeGameCountdown);
    }

    [Fact]
    public void RestartStartsNewRoundAndIsTracked()
    {
        Play(AllTwos);
        MakeMove();
        Assert.NotEqual(0, (int)contexts.gameState.score.value);

        // The restart keeps the highscore but resets the score.
        game.Run("restart");
        game.Wait(0.5f);

        Assert.True(contexts.gameState.isRoundStarted);
        Assert.Equal(0, (int)contexts.gameState.score.value);
        Assert.NotEqual(0, (int)contexts.gameState.highscore.value);
        Assert.Equal(30, game.Active<PieceView>().Count());
        // The new board is a fresh fill of 30, so not all 2s like the saved board.
        Assert.Contains(game.Active<PieceView>(), v => v.label.text != "2");
        Assert.Contains("TrackRestart", Output);
    }

    [Fact]
    public void InterstitialsAreSpacedByAdFreeTries()
    {
        Play();
        for (var i = 0; i < 5; i++)
        {
            game.Click("Overlay/pauseButton");
            game.Click("MainMenu/playButton");
            game.Wait(3.5f);
        }

        // The first request shows an ad; the next three fall in the ad-free window; the fifth
        // has used up the skips and shows one.
        Assert.Equal(2, Regex.Matches(Output, "TrackInterstitialFail").Count);
        // Time.timeScale is expected back at 1 once the ads and countdowns are over.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CrossPromoClickIsTracked()
    {
        Boot();
        game.Click("MainMenu/xpromoButton");
        Assert.Contains("TrackXpromo", Output);
    }

    [Fact]
    public void CompletedTutorialReachesTrackersAndStartsRound()
    {
        Boot(tutorialComplete: false);
        game.Play((0, 0), (1, 0), (2, 0), (3, 0), (4, 0));
        // Step 1's link runs (0,1), (1,1), down to the 2 at (2,0), then up to (3,1) and (4,1).
        game.Play((0, 1), (1, 1), (2, 0), (3, 1), (4, 1));

        // Completion is expected in game state, in saved user data and in the trackers' log, with
        // a full 30-piece round started.
        Assert.True(contexts.gameState.isTutorialComplete);
        Assert.True(AppServices.userDataService.tutorialComplete);
        Assert.Contains("TrackTutorialComplete", Output);
        Assert.Equal(30, game.Active<PieceView>().Count());
    }
}
