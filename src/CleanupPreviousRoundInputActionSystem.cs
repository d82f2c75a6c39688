/*
 * Turns CleanupPreviousRound input-action entities into a CleanupPreviousRound command in the
 * command context. No game state is checked, so any collected batch passes validation.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CleanupPreviousRoundInputActionSystem : AbstractInputActionSystem {

    public CleanupPreviousRoundInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.CleanupPreviousRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isCleanupPreviousRound;
    }

    protected override bool validate(List<InputActionEntity> entities) {
        return true;
    }

    /// <summary>
    /// Creates one command however many requests were collected in the batch.
    /// </summary>
    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateCleanupPreviousRound();
    }
}
