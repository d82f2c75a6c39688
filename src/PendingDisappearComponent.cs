/*
 * Unique game-state set of game entities; being a HashSet, it holds each entity once.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class PendingDisappearComponent : IComponent {
    public HashSet<GameEntity> value;
}
