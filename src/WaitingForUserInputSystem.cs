/*
 * When the waiting flag is set during a started round, starts a Timer at 0 on the flag's entity,
 * which TimerSystem then advances on each tick.
 */
using System.Collections.Generic;
using Entitas;

public class WaitingForUserInputSystem : ReactiveSystem<GameStateEntity> {
    private readonly Contexts _contexts;
    public WaitingForUserInputSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.WaitingForUserInput);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isWaitingForUserInput;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        if (_contexts.gameState.isRoundStarted) {
            // AddTimer requires that the entity has no Timer yet; Entitas throws if a Timer is
            // already present.
            entities.SingleEntity().AddTimer(0);
        }
    }
}
