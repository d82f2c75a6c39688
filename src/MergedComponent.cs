using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Flag that triggers SettleBoardSystem; the generated cleanup step removes it again.
/// </summary>
[Game, Cleanup(CleanupMode.RemoveComponent)]
public sealed class MergedComponent : IComponent {}
