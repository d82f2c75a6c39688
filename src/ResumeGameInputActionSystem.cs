/*
 * Turns ResumeGame requests into a ResumeGame command only while game state has a GamePaused
 * component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResumeGameInputActionSystem : AbstractInputActionSystem {

    public ResumeGameInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.ResumeGame);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isResumeGame;
    }

    /// <summary>
    /// A resume without a pause is refused; PauseGameInputActionSystem in turn refuses to pause
    /// while a ResumeGame request exists.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return _contexts.gameState.hasGamePaused;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateResumeGame();
    }
}
