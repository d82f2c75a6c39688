/*
 * Unique game-state counter that TickSystem advances and TimerSystem reacts to.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class TickComponent : IComponent {
    public int value;
}
