/*
 * Unique game-state HashSet of game entities, so adding an entity twice keeps one entry.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class PendingMergeComponent : IComponent {
    public HashSet<GameEntity> value;
}
