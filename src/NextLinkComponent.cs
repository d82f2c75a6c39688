using Entitas;

/// <summary>
/// Reference from one game entity to a further game entity.
/// </summary>
[Game]
public sealed class NextLinkComponent : IComponent {
    public GameEntity value;
}
