/*
 * Boost button for the piece-score boost. Awake subscribes to unlock, block and no-ad events, then
 * unlocks at once if the flag is already set, because a flag set before subscribing raises no
 * event to this listener. activateBoost creates a piece-score boost input action, and the info
 * popup is requested until the seen flag is stored in game state.
 */
using UnityEngine;

/// <summary>
/// Piece-score button, wired like ShuffleBoostButton.
/// </summary>
public class PieceScoreBoostButton : AbstractBoostButton, IPieceScoreBoostUnlockedListener, IBlockPieceScoreBoostListener, IPieceScoreBoostNoAdAvailableListener
{
    protected override void Awake()
    {
        base.Awake();
        _listener.AddPieceScoreBoostUnlockedListener(this);
        _listener.AddBlockPieceScoreBoostListener(this);
        _listener.AddPieceScoreBoostNoAdAvailableListener(this);
        if (_contexts.gameState.isPieceScoreBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    /// <summary>
    /// A block registers this button for cooldown events on the blocking entity.
    /// </summary>
    public void OnBlockPieceScoreBoost(GameStateEntity entity)
    {
        entity.AddCooldownListener(this);
    }
    
    private static ConfigService configService => AppServices.configService;

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockPieceScoreBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostPieceScore();
    }

    /// <summary>
    /// Accepts only entities that carry the piece-score block flag.
    /// </summary>
    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockPieceScoreBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isPieceScoreBoostInfoSeen;
    }

    /// <summary>
    /// Setting the flag stops shouldShowInfo from asking again.
    /// </summary>
    protected override void onInfoShown()
    {
        _contexts.gameState.isPieceScoreBoostInfoSeen = true;
    }

    public void OnPieceScoreBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
