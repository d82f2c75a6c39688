using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Each add or replace notifies listeners; the sync system stores the new count.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class PieceScoreBoostsComponent : IComponent {
    public int value;
}
