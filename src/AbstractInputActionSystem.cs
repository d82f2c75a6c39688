/*
 * Base reactive system for input actions. Subclasses supply the trigger, the filter, validate and
 * createCommands. Execute then turns each batch that passes validate into commands.
 */
using System.Collections.Generic;
using Entitas;

public abstract class AbstractInputActionSystem : ReactiveSystem<InputActionEntity> {
    protected readonly Contexts _contexts;

    protected AbstractInputActionSystem(Contexts contexts) : base(contexts.inputAction) {
        _contexts = contexts;
    }

    protected abstract bool validate(List<InputActionEntity> entities);

    protected abstract void createCommands(List<InputActionEntity> entities);
        
    protected override void Execute(List<InputActionEntity> entities) {
        if(validate(entities)) {
            createCommands(entities);
        }

        // Each entity is marked processed even when validate fails, so a rejected batch is
        // consumed rather than collected again.
        foreach (var e in entities) {
            e.isProcessed = true;
        }
    }
}
