/*
 * Unique game-state HashSet of game entities; duplicates collapse into a single entry.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class PendingMoveComponent : IComponent {
    public HashSet<GameEntity> value;
}
