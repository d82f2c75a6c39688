/*
 * Flag component belonging to the InputAction context.
 */
using Entitas;

[InputAction]
public sealed class InputActionComponent : IComponent {}
