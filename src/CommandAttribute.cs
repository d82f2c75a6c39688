/// <summary>
/// Tags a type with the Entitas context named "Command" through the base context attribute.
/// </summary>
public sealed class CommandAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public CommandAttribute() : base("Command") {
    }
}
