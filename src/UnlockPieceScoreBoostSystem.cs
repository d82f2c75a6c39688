/*
 * When the TotalXpEvents count is collected, compares it with the configured
 * unlockPieceScoreBoostAt threshold and sets the game state's piece score boost unlocked flag once
 * the count reaches it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockPieceScoreBoostSystem : ReactiveSystem<GameStateEntity>
{
    private readonly Contexts _contexts;
    private static ConfigService configService => AppServices.configService;
    
    public UnlockPieceScoreBoostSystem(Contexts contexts) : base(contexts.gameState)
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
        int totalXpEvents = entities.SingleEntity().totalXpEvents.value;
        
        // With a threshold of 50, a count of 49 does nothing and 50 sets the flag; nothing here
        // clears it again.
        if (totalXpEvents >= configService.gameConfig.unlockPieceScoreBoostAt
            && !_contexts.gameState.isPieceScoreBoostUnlocked)
        {
            _contexts.gameState.isPieceScoreBoostUnlocked = true;
        }
    }
}
