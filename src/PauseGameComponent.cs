/*
 * Pause request or command; silent is passed through from request to command.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction, Command]
public sealed class PauseGameComponent : IComponent {

    public bool silent;
}
