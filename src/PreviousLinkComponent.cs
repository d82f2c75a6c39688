using Entitas;

[Game]
public sealed class PreviousLinkComponent : IComponent {
    public GameEntity value;
}
