using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Not Unique; listeners fire only when it is removed, not when added.
/// </summary>
[GameState, Event(EventTarget.Any, EventType.Removed)]
public sealed class ResolvingComponent : IComponent {}
