/*
 * Turns a PauseGame request into a pause command that keeps the request's silent flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PauseGameInputActionSystem : AbstractInputActionSystem {

    public PauseGameInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override Entitas.ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.PauseGame);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.hasPauseGame;
    }

    /// <summary>
    /// Pausing needs a started round, no existing GamePaused component, and no ResumeGame request
    /// waiting in the InputAction context.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return 
            _contexts.gameState.isRoundStarted &&
            !_contexts.gameState.hasGamePaused &&
            _contexts.inputAction.GetGroup(InputActionMatcher.ResumeGame).count == 0;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        // Reads silent from the single collected request.
        var e = entities.SingleEntity();
        _contexts.command.CreatePauseGame(e.pauseGame.silent);
    }
}
