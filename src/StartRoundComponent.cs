/*
 * Data-free flag shared by the InputAction and Command contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[InputAction, Command]
public sealed class StartRoundComponent : IComponent {

}
