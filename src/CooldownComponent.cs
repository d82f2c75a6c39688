/*
 * Game-state cooldown counter with its start value; adding it notifies the owning entity's
 * listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[GameState, Event(EventTarget.Self, EventType.Added, 10)]
public sealed class CooldownComponent : IComponent {
    public int value;
    public int startValue;
    public bool autoDestroy;
}
