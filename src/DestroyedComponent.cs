/*
 * Flag on game and game-state entities, notifying the entity; flagged entities are destroyed at
 * cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, GameState, Event(EventTarget.Self), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedComponent : IComponent {}
