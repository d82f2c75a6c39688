/*
 * Checks the three boosts, shuffle, score multiplier and piece score: how they spend purchased
 * boosts or a granted rewarded video, what each does to the board or score, the cooldown that
 * refuses a repeated press, and the XP threshold that unlocks them for good. Most tests save a
 * purchase count and all three unlock flags before the round starts.
 */
using System.Linq;
using Xunit;

public class BoostTests : GameTest
{
    /// <summary>
    /// These keys are written to the file before Play saves the board, so both sets are in place
    /// when the game boots.
    /// </summary>
    void PlayWithBoosts(int purchased, string[] board)
    {
        Saved(("purchasedBoosts", purchased), ("shuffleBoostUnlocked", true),
            ("scoreMultiplierBoostUnlocked", true), ("pieceScoreBoostUnlocked", true));
        Play(board);
        // The unlocked buttons play their unlock animation as the round starts.
        game.Wait(0.5f);
    }

    /// <summary>
    /// Counts cells whose right or upper neighbour has the same label, each cell once; OnePairLeft
    /// gives 1, the 128 at (0,5) beside its twin.
    /// </summary>
    int EqualNeighbours() => Enumerable.Range(0, 5).SelectMany(x => Enumerable.Range(0, 6).Select(y => (x, y)))
        .Count(c => Label(c.x, c.y) == Label(c.x + 1, c.y) || Label(c.x, c.y) == Label(c.x, c.y + 1));

    int purchased => contexts.gameState.purchasedBoosts.value;

    [Fact]
    public void ShuffleSpendsPurchasedBoostAndGroupsEqualScores()
    {
        PlayWithBoosts(2, OnePairLeft);
        // Sorted labels before the shuffle, to show afterwards that it only moves pieces.
        var scores = game.Active<PieceView>().Select(v => v.label.text).OrderBy(s => s).ToArray();
        Assert.Equal(1, EqualNeighbours());

        game.Click("shuffleBoostButton/boostButton");
        game.Wait(1);

        Assert.Equal(1, purchased);
        // One purchase is spent and the same scores end up clustered: more than ten cells now
        // touch an equal neighbour.
        Assert.True(EqualNeighbours() > 10);
        Assert.Equal(scores, Enumerable.Range(0, 6).SelectMany(Row).OrderBy(s => s).ToArray());
    }

    [Fact]
    public void ScoreMultiplierRaisesLabelAndMergeScore()
    {
        PlayWithBoosts(1, AllTwos);

        game.Click("scoreMultiplierBoostButton/boostButton");

        Assert.Equal(0, purchased);
        Assert.Equal("x2", game.Active<UIOverlayController>().Single().scoreMultiplierLabel.text);
        // Two 2s merge into 4, and the x2 multiplier makes the score 8.
        game.Play((0, 0), (1, 0));
        Assert.Equal(8, (int)contexts.gameState.score.value);
    }

    [Fact]
    public void PieceScoreDoublesNewPiecesAndCooldownRefusesSecondPress()
    {
        PlayWithBoosts(3, AllTwos);

        game.Click("pieceScoreBoostButton/boostButton");
        // The second press falls inside the cooldown, so only one boost is spent; after a second a
        // press is accepted again.
        game.Click("pieceScoreBoostButton/boostButton");
        Assert.Equal(2, purchased);

        game.Wait(1);
        game.Click("pieceScoreBoostButton/boostButton");
        Assert.Equal(1, purchased);

        // Links all six 2s of column 0; five pieces merge away and five refills appear, each four
        // times the 2, 4 or 8 of a plain fill.
        game.Play((0, 0), (0, 1), (0, 2), (0, 3), (0, 4), (0, 5));
        var refilled = game.Active<PieceView>().Where(v => v.entity.isRefilled).Select(v => v.label.text).ToArray();
        Assert.Equal(5, refilled.Length);
        Assert.All(refilled, label => Assert.Contains(label, new[] { "8", "16", "32" }));
    }

    [Fact]
    public void WithoutPurchaseOrAdShowsNoAdBubbleAndSpendsNothing()
    {
        PlayWithBoosts(0, OnePairLeft);

        // With nothing purchased and no rewarded video granted, the press only offers the noAds
        // bubble and leaves the board as it was.
        game.Click("shuffleBoostButton/boostButton");
        game.Wait(1);

        Assert.Contains("Overlay/boostButtons/shuffleBoostButton/noAds", game.Buttons);
        Assert.Equal(0, purchased);
        Assert.Equal(1, EqualNeighbours());
        Assert.False(contexts.gameState.isBlockShuffleBoost);
    }

    [Fact]
    public void BoostUnlocksAtXpThresholdAndStaysUnlockedAfterReboot()
    {
        Play(AllTwos);
        Assert.False(contexts.gameState.isShuffleBoostUnlocked);
        // The same wait and two moves that bring level 2 in XpTests are expected here to unlock
        // shuffle.
        game.Wait(10);
        MakeMove();
        MakeMove();

        Assert.True(contexts.gameState.isShuffleBoostUnlocked);
        Assert.True(game.Active<ShuffleBoostButton>().Single().icon.gameObject.activeSelf);

        // After a reboot shuffle stays unlocked, while score multiplier, not yet reached, stays
        // locked.
        Boot();
        Assert.True(contexts.gameState.isShuffleBoostUnlocked);
        Assert.False(contexts.gameState.isScoreMultiplierBoostUnlocked);
    }

    [Fact]
    public void GrantedRewardedVideoAppliesBoostWithConfiguredCooldown()
    {
        // Rewarded videos are granted, so the press is paid by an ad instead of a purchase;
        // Dispose sets this back to false.
        AdMobAdProvider.grantRewardedVideos = true;
        PlayWithBoosts(0, AllTwos);

        game.Click("scoreMultiplierBoostButton/boostButton");

        Assert.Equal("x2", game.Active<UIOverlayController>().Single().scoreMultiplierLabel.text);
        Assert.Equal(0, purchased);
        Assert.True(contexts.gameState.blockScoreMultiplierBoostEntity.cooldown.value > 250);
    }
}
