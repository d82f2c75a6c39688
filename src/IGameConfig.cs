/// <summary>
/// Tuning values for play: tutorial steps, the unlock points and cooldowns of three boosts, board
/// size, spawn scores, score multiplier levels and timing. SyncXpLevelSystem indexes
/// scoreMultiplierLevels by level, clamping past its end.
/// </summary>
public interface IGameConfig
{
    ITutorialStep[] tutorialSteps { get; }
    int unlockPieceScoreBoostAt { get; }
    int pieceScoreBoostCooldown { get; }
    int unlockScoreMultiplierBoostAt { get; }
    int scoreMultiplierBoostCooldown { get; }
    int unlockShuffleBoostAt { get; }
    int shuffleBoostCooldown { get; }
    int hintDelay { get; }
    int rateStartLevel { get; }
    int rateLevelInterval { get; }
    int adFreeSeconds { get; }
    int adFreeTries { get; }
    int boardWidth { get; }
    int boardHeight { get; }
    int[] spawnScores { get; }
    int[] scoreMultiplierLevels { get; }
    int levelUpForcedTimeInterval { get; }
}
