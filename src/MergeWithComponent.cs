using Entitas;

/// <summary>
/// Reference from one game entity to another game entity.
/// </summary>
[Game]
public sealed class MergeWithComponent : IComponent {
    public GameEntity value;
}
