/*
 * Unique flag; any-target listeners are notified when it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Unique, Event(EventTarget.Any)]
public sealed class InitializedComponent : IComponent {}
