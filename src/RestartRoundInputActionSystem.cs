/*
 * Turns RestartRound requests into one RestartRound command while a round is in progress and not
 * paused.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RestartRoundInputActionSystem : AbstractInputActionSystem {

    public RestartRoundInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.RestartRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isRestartRound;
    }

    /// <summary>
    /// Both conditions read singleton state, the RoundStarted flag and the GamePaused component, so
    /// a restart while paused is refused.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return 
            _contexts.gameState.isRoundStarted &&
            !_contexts.gameState.hasGamePaused;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateRestartRound();
    }
}
