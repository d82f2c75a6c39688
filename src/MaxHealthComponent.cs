using Entitas;

/// <summary>
/// Integer value stored on game entities, with no change events.
/// </summary>
[Game]
public sealed class MaxHealthComponent : IComponent {
    public int value;
}
