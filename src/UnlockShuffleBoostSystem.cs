/*
 * Unlocks the shuffle boost when total XP events reach the configured threshold. The system reacts
 * to changes in the TotalXpEvents component, and the guard stops it from setting the flag again
 * once it is unlocked.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockShuffleBoostSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    private static ConfigService configService => AppServices.configService;
    
    public UnlockShuffleBoostSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // SingleEntity expects exactly one collected entity holding the count.
        int totalXpEvents = entities.SingleEntity().totalXpEvents.value;
        
        // Uses the same threshold the shuffle button divides by for its lock fill, so the overlay
        // empties when this check passes.
        if (totalXpEvents >= configService.gameConfig.unlockShuffleBoostAt
            && !_contexts.gameState.isShuffleBoostUnlocked)
        {
            _contexts.gameState.isShuffleBoostUnlocked = true;
        }
    }
}
