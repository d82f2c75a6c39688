/*
 * Unique game-state flag signalling that no shuffle video was available; it is destroyed at
 * cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class ShuffleBoostNoAdAvailableComponent : IComponent {}
