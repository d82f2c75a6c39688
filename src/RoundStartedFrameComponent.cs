using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Its entity is destroyed at cleanup, so the flag lasts until the next cleanup pass.
/// </summary>
[GameState, Unique, Cleanup(CleanupMode.DestroyEntity)]
public sealed class RoundStartedFrameComponent : IComponent {}
