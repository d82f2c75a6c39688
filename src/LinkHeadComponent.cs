/*
 * Unique flag on one game entity; any-target listeners hear when it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique, Event(EventTarget.Any)]
public sealed class LinkHeadComponent : IComponent {}
