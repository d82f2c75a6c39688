using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique move counter that SettleBoardSystem raises by one after each settled board.
/// </summary>
[GameState, Unique]
public sealed class MovesCountComponent : IComponent {
    public int value;
}
