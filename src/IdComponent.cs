/*
 * Integer identifier stored on game entities, with no change events.
 */
using Entitas;

[Game]
public sealed class IdComponent : IComponent {
    public int value;
}
