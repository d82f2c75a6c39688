/*
 * String value whose changes notify any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any)]
public sealed class ErrorComponent : IComponent {
    public string value;
}
