/*
 * Turns StartRound requests into a StartRound command with no preconditions.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartRoundInputActionSystem : AbstractInputActionSystem {

    public StartRoundInputActionSystem(Contexts contexts) : base(contexts) {
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.StartRound);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isStartRound;
    }

    /// <summary>
    /// Accepts every batch; several requests collected together still yield one command, since
    /// createCommands ignores the list.
    /// </summary>
    protected override bool validate(List<InputActionEntity> entities) {
        return true;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        _contexts.command.CreateStartRound();
    }
}
