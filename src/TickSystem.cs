/*
 * Starts the unique tick at 0 on Initialize and adds one on each Execute, so it counts Execute
 * calls.
 */
using Entitas;

public sealed class TickSystem : IInitializeSystem, IExecuteSystem {
    readonly Contexts _contexts;

    public TickSystem(Contexts contexts) {
        _contexts = contexts;
    }

    public void Initialize() {
        _contexts.gameState.SetTick(0);
    }

    public void Execute() {
        _contexts.gameState.ReplaceTick(_contexts.gameState.tick.value + 1);
    }
}
