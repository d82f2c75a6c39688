/*
 * Flag component in the game context.
 */
using Entitas;

[Game]
public sealed class DropComponent : IComponent {}
