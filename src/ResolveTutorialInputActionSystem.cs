/*
 * Turns a ResolveTutorial input action into a single ResolveTutorial command through the base
 * input-action flow.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResolveTutorialInputActionSystem : AbstractInputActionSystem {
    
    public ResolveTutorialInputActionSystem(Contexts contexts) : base(contexts) {
        
    }

    protected override bool validate(List<InputActionEntity> entities)
    {
        // Accepts only a batch of exactly one action. With two or more, no command is created, but
        // the base still marks all of them processed.
        return entities.Count == 1;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        _contexts.command.CreateResolveTutorial();
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.ResolveTutorial);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isResolveTutorial;
    }
}
