/*
 * Unique game-state component holding the board's x and y values.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class BoardComponent : IComponent {
    public int x;
    public int y;
}
