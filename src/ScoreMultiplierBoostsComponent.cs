using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Each add or replace notifies Any listeners with the new count.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class ScoreMultiplierBoostsComponent : IComponent {
    public int value;
}
