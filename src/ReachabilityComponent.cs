using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique, and every add or replace notifies Any listeners.
/// </summary>
[Unique, Event(EventTarget.Any)]
public sealed class ReachabilityComponent : IComponent {
    public Reachability value;
}
