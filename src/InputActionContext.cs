/*
 * Entity store for input actions, sized and named from the lookup, with SafeAERC reference
 * counting that records each owner.
 */
using Entitas;

public sealed class InputActionContext : Entitas.Context<InputActionEntity> {

    public InputActionContext() : base(InputActionComponentsLookup.TotalComponents, 0, new ContextInfo("InputAction", InputActionComponentsLookup.componentNames, InputActionComponentsLookup.componentTypes), (entity) => new Entitas.SafeAERC(entity)) {
    }
}
