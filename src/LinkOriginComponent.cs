/*
 * Unique flag on one game entity; any-target listeners hear when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique, Event(EventTarget.Any, EventType.Removed)]
public sealed class LinkOriginComponent : IComponent {}
