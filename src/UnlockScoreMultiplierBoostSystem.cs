/*
 * Unlocks the score multiplier boost when total XP events reach the configured threshold. The
 * system reacts to changes in the TotalXpEvents component, and the guard stops it from setting the
 * flag again once it is unlocked.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockScoreMultiplierBoostSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    private static ConfigService configService => AppServices.configService;
    
    public UnlockScoreMultiplierBoostSystem(Contexts contexts) : base(contexts.gameState)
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
        
        // Example: with a threshold of 50, a value of 49 does nothing, and the first value of 50
        // or more unlocks the boost.
        if (totalXpEvents >= configService.gameConfig.unlockScoreMultiplierBoostAt
            && !_contexts.gameState.isScoreMultiplierBoostUnlocked)
        {
            _contexts.gameState.isScoreMultiplierBoostUnlocked = true;
        }
    }
}
