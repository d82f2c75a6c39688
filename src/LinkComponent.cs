/*
 * Board coordinates x and y, shared by the InputAction and Command contexts and an Any event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction, Command, Event(EventTarget.Any)]
public sealed class LinkComponent : IComponent {

    public int x;
    public int y;
}
