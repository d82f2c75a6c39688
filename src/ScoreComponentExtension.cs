using System.Numerics;

public static class ScoreComponentExtension
{
    /// <summary>
    /// Adds the score times the shown multiplier (base plus boosts, 1 plus boosts without a base);
    /// creates the score when there is none.
    /// </summary>
    public static void AddScore(this GameStateContext context, BigInteger value)
    {
        var multiplier = (context.hasScoreMultiplier ? context.scoreMultiplier.value : 1)
            + (context.hasScoreMultiplierBoosts ? context.scoreMultiplierBoosts.value : 0);
        context.ReplaceScore((context.hasScore ? context.score.value : 0) + value * multiplier);
    }
}
