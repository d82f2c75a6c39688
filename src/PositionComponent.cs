/*
 * Entitas component storing an x,y position, with self-targeted change events generated.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self)]
public sealed class PositionComponent : IComponent {
    public float x;
    public float y;
}
