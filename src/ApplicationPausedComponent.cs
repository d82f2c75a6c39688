/*
 * Application paused state; changes notify any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Any)]
public sealed class ApplicationPausedComponent : IComponent {
    public bool value;
}
