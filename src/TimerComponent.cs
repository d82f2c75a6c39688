/*
 * Per-entity tick count; adding it notifies that entity's own listeners, with event priority 10.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Event(EventTarget.Self, EventType.Added, 10)]
public sealed class TimerComponent : IComponent {
    public int value;
}
