/*
 * Integer value on game entities; listeners on that same entity hear each change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Event(EventTarget.Self)]
public sealed class HealthComponent : IComponent {
    public int value;
}
