using System.Numerics;

public static class ScoreComponentExtension
{
    /// <summary>
    /// Adds the value times the multiplier the overlay shows (base plus boosts); the highscore
    /// follows when the score passes it.
    /// </summary>
    public static void AddScore(this GameStateContext context, BigInteger value)
    {
        var score = context.score.value + value * (context.scoreMultiplier.value + context.scoreMultiplierBoosts.value);
        context.ReplaceScore(score);
        if (!context.hasHighscore || score > context.highscore.value)
        {
            context.ReplaceHighscore(score);
        }
    }
}
