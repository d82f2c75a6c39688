/*
 * Advances every Timer in game state by one whenever the tick changes, so each timer counts ticks
 * since it was added.
 */
using System.Collections.Generic;
using Entitas;

public class TimerSystem : ReactiveSystem<GameStateEntity> {
    readonly IGroup<GameStateEntity> _timers;

    public TimerSystem(Contexts contexts) : base(contexts.gameState) {
        _timers = contexts.gameState.GetGroup(GameStateMatcher.Timer);
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Tick);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasTick;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // The collected tick entity is ignored. Even if the tick changed several times since the
        // last run, each timer rises by one per run.
        foreach (var e in _timers) {
            e.ReplaceTimer(e.timer.value + 1);
        }
    }
}
