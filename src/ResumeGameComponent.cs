/*
 * Data-free flag used as both a request and a command.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction, Command]
public sealed class ResumeGameComponent : IComponent {

}
