/*
 * Binds the abstract boost button to the shuffle boost. It unlocks from the shuffle-unlocked flag
 * or its event, a press creates a shuffle input action, and cooldown updates come from the
 * block-shuffle entity. The info popup shows until the info-seen flag is set, and the no-ad flag
 * shows the no-ads popup.
 */
using UnityEngine;

public class ShuffleBoostButton : AbstractBoostButton, IShuffleBoostUnlockedListener, IBlockShuffleBoostListener, IShuffleBoostNoAdAvailableListener
{
    protected override void Awake()
    {
        base.Awake();
        _listener.AddShuffleBoostUnlockedListener(this);
        _listener.AddBlockShuffleBoostListener(this);
        _listener.AddShuffleBoostNoAdAvailableListener(this);
        // Covers a flag that was already set before this button woke, for example one loaded from
        // saved data, because its event does not fire again.
        if (_contexts.gameState.isShuffleBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnShuffleBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockShuffleBoost(GameStateEntity entity)
    {
        // Makes the blocking entity send its cooldown events to OnCooldown; filterCooldown then
        // accepts events from that entity.
        entity.AddCooldownListener(this);
    }
    
    private static ConfigService configService => AppServices.configService;

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockShuffleBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostShuffle();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockShuffleBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isShuffleBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        _contexts.gameState.isShuffleBoostInfoSeen = true;
    }

    public void OnShuffleBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
