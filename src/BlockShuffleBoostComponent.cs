/*
 * Unique game-state flag that blocks shuffle input; changes notify any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class BlockShuffleBoostComponent : IComponent {}
