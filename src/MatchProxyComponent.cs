using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Game-state entity carrying an array of game entities; the generated cleanup step destroys it.
/// </summary>
[GameState, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class MatchProxyComponent : IComponent {
    public GameEntity[] value;
}
