/*
 * Boost button for the score-multiplier boost. Awake subscribes to unlock, block and no-ad events,
 * then unlocks at once if the flag is already set, because a flag set before subscribing raises no
 * event to this listener. activateBoost creates a score-multiplier boost input action, and the
 * info popup is requested until the seen flag is stored in game state. The boost count adds to the
 * base multiplier in AddScore.
 */
using UnityEngine;

/// <summary>
/// Score-multiplier button, wired like ShuffleBoostButton.
/// </summary>
public class ScoreMultiplierBoostButton : AbstractBoostButton, IScoreMultiplierBoostUnlockedListener, IBlockScoreMultiplierBoostListener, IScoreMultiplierBoostNoAdAvailableListener
{
    protected override void Awake()
    {
        base.Awake();
        _listener.AddScoreMultiplierBoostUnlockedListener(this);
        _listener.AddBlockScoreMultiplierBoostListener(this);
        _listener.AddScoreMultiplierBoostNoAdAvailableListener(this);
        if (_contexts.gameState.isScoreMultiplierBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockScoreMultiplierBoost(GameStateEntity entity)
    {
        // A block registers this button for cooldown events on the blocking entity.
        entity.AddCooldownListener(this);
    }
    
    private static ConfigService configService => AppServices.configService;

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockScoreMultiplierBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostScoreMultiplier();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        // Accepts only entities that carry the score-multiplier block flag.
        return entity.isBlockScoreMultiplierBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isScoreMultiplierBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        // Setting the flag stops shouldShowInfo from asking again.
        _contexts.gameState.isScoreMultiplierBoostInfoSeen = true;
    }

    public void OnScoreMultiplierBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
