using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Its entity is destroyed at cleanup, so each add is a one-off signal.
/// </summary>
[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class PieceScoreBoostNoAdAvailableComponent : IComponent {}
