using System.Collections.Generic;
using Entitas;

/// <summary>
/// Counts the ticks left of the level-up interval down while a round runs unpaused; XpSystem
/// gives larger steps as it nears zero.
/// </summary>
public sealed class LevelUpTimeIntervalSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public LevelUpTimeIntervalSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Tick);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasTick;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var gameState = _contexts.gameState;
        // A started round always has the interval; the round start sets it.
        if (gameState.isRoundStarted && !gameState.hasGamePaused && gameState.levelUpTimeInterval.value > 0) {
            gameState.ReplaceLevelUpTimeInterval(gameState.levelUpTimeInterval.value - 1);
        }
    }
}
