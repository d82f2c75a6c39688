/*
 * Checks play on the 5 by 6 board: the tutorial's scripted steps, linking equal scores and
 * releasing them into a merge, the rules that refuse a link, the end of a round with no link left,
 * the board saved on pause and the idle hint. Boards are given top row first, so the last string
 * is Row(0) and the first is y = 5.
 */
using System.Linq;
using Xunit;

public class BoardTests : GameTest
{
    [Fact]
    public void TutorialStepZeroPassesAndStepOneIsRebuiltAfterWrongLink()
    {
        // Linking step 0's five 2s is expected to pass it and lay out step 1's two rows.
        Boot(tutorialComplete: false);
        game.Play((0, 0), (1, 0), (2, 0), (3, 0), (4, 0));

        Assert.Equal(1, contexts.gameState.currentTutorialStep.value);
        Assert.Equal(new[] { "8", "8", "2", "8", "8" }, Row(0));
        Assert.Equal(new[] { "2", "2", "4", "2", "2" }, Row(1));

        // The two 8s are equal neighbours but not the link this step asks for, so the step stays
        // at 1 and the same ten pieces are rebuilt.
        game.Play((0, 0), (1, 0));

        Assert.Equal(1, contexts.gameState.currentTutorialStep.value);
        Assert.Equal(new[] { "8", "8", "2", "8", "8" }, Row(0));
        Assert.Equal(new[] { "2", "2", "4", "2", "2" }, Row(1));
        Assert.Equal(10, game.Active<PieceView>().Count());
    }

    [Fact]
    public void LinkAndReleaseMergesIntoHeadScoresAndRefills()
    {
        // "4 4 4 2 2" is y = 0, so the link below takes the three 4s at (0,0), (1,0) and (2,0).
        Play(
            "2 4 8 2 4",
            "4 8 2 4 8",
            "8 2 4 8 2",
            "2 4 8 2 4",
            "4 8 2 4 8",
            "4 4 4 2 2");

        game.Tap(0, 0);
        game.Drag(1, 0);
        game.Drag(2, 0);
        Assert.True(game.ViewAt(2, 0).isLinked);
        var line = game.Active<LinkView>().Single().link;
        Assert.True(line.gameObject.activeSelf);
        // One line point per linked piece; the preview already shows the merge result.
        Assert.Equal(3, line.positionCount);
        var preview = game.Active<PiecePreview>().Single().piecePreview;
        Assert.Equal("8", preview.label.text);
        game.Release();
        game.Wait(0.5f);

        Assert.False(line.gameObject.activeSelf);
        Assert.False(preview.gameObject.activeSelf);

        // Three 4s give 8 in the head; the two columns above the merged pieces drop by one.
        Assert.Equal(new[] { "4", "8", "8", "2", "2" }, Row(0));
        // Old (0,5), a 2, has dropped to y = 4, and the emptied top cells are refilled, so no
        // label is null.
        Assert.Equal("2", Label(0, 4));
        Assert.All(Enumerable.Range(0, 6), y => Assert.All(Row(y), l => Assert.NotNull(l)));
        // Score and highscore both gain the merged value, 8.
        Assert.Equal("8", game.Active<UIOverlayController>().Single().scoreLabel.text);
        Assert.Equal(8, (int)contexts.gameState.highscore.value);
        Assert.False(game.ViewAt(2, 0).isLinked);
    }

    [Fact]
    public void TapOnOtherScoreOrOutOfReachIsRefused()
    {
        Play(OnePairLeft);

        game.Tap(0, 5);
        game.Drag(0, 4);
        game.Drag(3, 5);
        // (0,4) holds 16 and (3,5) is a 128 that does not touch the head, so both are refused;
        // only the adjacent 128 joins.
        game.Drag(1, 5);

        Assert.False(game.ViewAt(0, 4).isLinked);
        Assert.False(game.ViewAt(3, 5).isLinked);
        Assert.True(game.ViewAt(1, 5).isLinked);
    }

    [Fact]
    public void BoardWithNoLinkLeftEndsRoundInMainMenu()
    {
        Play(OnePairLeft);

        game.Play((0, 5), (1, 5));

        // The merge lands on the link's last cell, (1,5).
        Assert.Equal("256", Label(1, 5));
        Assert.False(contexts.gameState.isRoundStarted);
        Assert.Contains("MainMenu", game.Popups);
        Assert.True(game.ViewAt(1, 5).entity.isGameOverExplode);

        // A pause in the menu keeps the lost board from being restored by the next round.
        game.Pause();
        game.Click("playButton");
        game.Wait(0.5f);
        Assert.True(contexts.gameState.isRoundStarted);
        // Thirty fresh pieces with no 256 show the lost board was not restored.
        Assert.Equal(30, game.Active<PieceView>().Count());
        Assert.DoesNotContain(game.Active<PieceView>(), v => v.label.text == "256");
    }

    [Fact]
    public void BoardSavedOnPauseIsRestoredOnNextBoot()
    {
        Play();
        var rows = Enumerable.Range(0, 6).Select(Row).ToArray();
        game.Pause();

        // Boot writes only the consent and tutorial keys, leaving the board stored by the pause in
        // place.
        Boot();
        game.Click("playButton");
        game.Wait(0.5f);

        Assert.Equal(rows, Enumerable.Range(0, 6).Select(Row).ToArray());
    }

    [Fact]
    public void IdleBoardGetsHintThatReleaseClears()
    {
        Play(OnePairLeft);
        // No hint after one idle second; by four seconds the only pair is marked.
        game.Wait(1);
        Assert.DoesNotContain(game.Active<PieceView>(), v => v.isHinted);

        game.Wait(3);
        Assert.True(game.ViewAt(0, 5).isHinted);
        Assert.True(game.ViewAt(1, 5).isHinted);

        game.Play((0, 5), (1, 5));
        Assert.DoesNotContain(game.Active<PieceView>(), v => v.isHinted);
    }
}
