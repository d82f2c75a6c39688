/*
 * Unique game-state flag marking the shuffle boost as unlocked; changes notify listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ShuffleBoostUnlockedComponent : IComponent { }
