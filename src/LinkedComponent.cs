using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Per-piece linked flag; PieceView shows its marker on add and hides it on removal.
/// </summary>
[Game, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class LinkedComponent : IComponent {}
