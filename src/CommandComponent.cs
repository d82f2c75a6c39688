/*
 * Flag component in the command context.
 */
using Entitas;

[Command]
public sealed class CommandComponent : IComponent {}
