/*
 * Marks component classes as belonging to the InputAction context for code generation.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class InputActionAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public InputActionAttribute() : base("InputAction") {}
}
