using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Self events reach only listeners on this same entity, as PieceView registers.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class PositionXComponent : IComponent {
    public int value;
}
