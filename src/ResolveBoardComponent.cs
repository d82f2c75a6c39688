/*
 * Data-free flag used as both an InputAction request and a Command.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction, Command]
public sealed class ResolveBoardComponent : IComponent {

}
