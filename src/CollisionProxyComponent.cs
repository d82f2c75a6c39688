/*
 * Game component with self and other values, destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Cleanup(CleanupMode.DestroyEntity)]
public sealed class CollisionProxyComponent : IComponent {
    public int self;
    public int other;
}
