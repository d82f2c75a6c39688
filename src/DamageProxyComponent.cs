/*
 * Game component with damage, target and source values, destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Cleanup(CleanupMode.DestroyEntity)]
public sealed class DamageProxyComponent : IComponent {
    public int damage;
    public int target;
    public int source;
}
